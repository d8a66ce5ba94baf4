/*
 * Acts as a draw filter that takes the before-focus draw phase and reports it as handled, so
 * elements it is attached to draw no focus rectangle.
 */
using Infragistics.Win;

public class NoFocusRect : IUIElementDrawFilter
{
	public bool DrawElement( DrawPhase drawPhase,
		ref UIElementDrawParams drawParams )
	{
		return true;
	}
 
 
	public DrawPhase GetPhasesToFilter(
		ref UIElementDrawParams drawParams )
	{
		return DrawPhase.BeforeDrawFocus;
	}
}
