// Stand-in for LeanTweenType (LeanTween tweening library): the easing names that callers use.
public enum LeanTweenType
{
    easeInExpo,
    easeInOutExpo
}
