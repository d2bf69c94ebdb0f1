/// <summary>
/// Keys for WindowManager's windows; each name also becomes the name of the window's new object.
/// </summary>
public enum WindowName
{
    Window_Bag,
    Window_Pause,
    Window_Result,
    Window_CW
}
