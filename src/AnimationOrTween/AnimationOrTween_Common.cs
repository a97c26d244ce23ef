using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// Responsible for what triggers the specified behaviour.
	/// </summary>

    public enum Trigger
    {
        /// <summary>
        /// Plain triggers react to both states; the True and False variants react to one state
        /// only.
        /// </summary>
        OnClick,
        OnHover,
        OnPress,
        OnHoverTrue,
        OnHoverFalse,
        OnPressTrue,
        OnPressFalse,
        OnActivate,
        OnActivateTrue,
        OnActivateFalse,
        OnDoubleClick,
        OnSelect,
        OnSelectTrue,
        OnSelectFalse,
    }

	/// <summary>
	/// Play direction: forward or backward, or just toggle from the current one.
	/// </summary>

    public enum Direction
    {
        /// <summary>
        /// Values are the playback sign; Toggle is 0 because it has no direction of its own.
        /// </summary>
        Reverse = -1,
        Toggle = 0,
        Forward = 1,
    }

	/// <summary>
	/// Conditions based in which it won't be possible to play the specified animation, for example opening an already-open door.
	/// </summary>

    public enum EnableCondition
    {
        /// <summary>
        /// Do nothing if the object is currently disabled.
        /// </summary>

        DoNothing = 0,

        /// <summary>
        /// The object will be automatically enabled before the animation begins playing.
        /// </summary>

        EnableThenPlay = 1,
    }

	/// <summary>
	/// Condition accoring to which a tweenable object will be automatically disabled at the end of its tween animation.
	/// </summary>

    public enum DisableCondition
    {
        /// <summary>
        /// Never disable this object. Used for one-way animations where the event receiver doesn't need to be disabled.
        /// </summary>

        DoNotDisable = 0,

        /// <summary>
        /// Disable after the forward direction has finished playing (the animation stops at the end).
        /// </summary>

        DisableAfterForward = 1,

        /// <summary>
        /// Disable this object at the end of the reverse direction. Use if the forward playback is looped.
        /// Useful for something like a character idle animations that idle. You don't have to wait for
        /// the animation to play in its entirety then.
        /// </summary>

        DisableAfterReverse = -1,
    }
}
