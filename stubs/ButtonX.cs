// Stand-in for DevComponents.DotNetBar.ButtonX, a button of a commercial control library that no
// package registry serves. ParameterForm uses it only as a button, so a plain Button does here.
namespace DevComponents.DotNetBar
{
    public class ButtonX : System.Windows.Forms.Button
    {
    }
}
