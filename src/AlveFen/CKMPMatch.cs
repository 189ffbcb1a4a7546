/*
 * Finds the first occurrence of a byte pattern in a byte array with the Knuth-Morris-Pratt method.
 * computePrefixTable stores, for each pattern prefix, its longest proper prefix that is also a
 * suffix. indexOf uses that table to continue after a mismatch without stepping back in the data.
 */
namespace AlveFen
{
    public class CKMPMatch
    {
        public CKMPMatch()
        {
        }

        /// <summary>
        /// Returns the match's start index, or -1 when there is no match or the data is empty. For
        /// example, pattern "ABA" in "CABAB" completes at i = 3, giving 3 - 3 + 1 = 1.
        /// </summary>
        public int indexOf(byte[] data, byte[] pattern)
        {
            //unknan offset
            int iOffset = -1;

            int[] failure = computePrefixTable(pattern);
            int patternLength = 0;
            int iDataLength = data.Length;
            if (iDataLength > 0)
            {
                for (int i = 0; i < iDataLength && iOffset < 0; i++)
                {
                    while (patternLength > 0 && pattern[patternLength] != data[i])
                    {
                        patternLength = failure[patternLength - 1];
                    }
                    if (pattern[patternLength] == data[i])
                    {
                        patternLength++;
                    }
                    if (patternLength == pattern.Length)
                    {
                        //calc offset
                        iOffset = i - pattern.Length + 1;
                    }
                }
            }
            return iOffset;
        }

        private int[] computePrefixTable(byte[] pattern)
        {
            int iPatternLength = pattern.Length;
            int[] failure = new int[iPatternLength];
            int iFailure = 0;

            for (int i = 1; i < iPatternLength; i++)
            {
                while (iFailure > 0 && pattern[iFailure] != pattern[i])
                {
                    iFailure = failure[iFailure - 1];
                }
                if (pattern[iFailure] == pattern[i])
                {
                    iFailure++;
                }
                // For example, "ABAB" gives the table [0, 0, 1, 2].
                failure[i] = iFailure;
            }

            return failure;
        }
    }
}
