/*
 * Declares TransitionType, ending in NotApplicable, and two parameterless delegate types:
 * AnimationFinishedEvaluator returns bool and AnimationAction returns nothing.
 */
namespace MetroFramework.Animation
{
    /// <summary>
    /// Specifies the easing mode for an animation. 
    /// </summary>
    public enum TransitionType
    {
        Linear,
        EaseInQuad,
        EaseOutQuad,
        EaseInOutQuad,
        EaseInCubic,
        EaseOutCubic,
        EaseInOutCubic,
        EaseInQuart,
        EaseInExpo,
        EaseOutExpo,
        NotApplicable
    }

    public delegate bool AnimationFinishedEvaluator();
    public delegate void AnimationAction();
}
