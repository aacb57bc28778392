using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls;
using Siemens.Welrator.Evvaza.V90.TiaAdapterService;
using System.Windows.Forms;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UserControls
{
	/// <summary>
	/// Thickness of a drawn connector line, either thin or thick.
	/// </summary>
	public enum LineStyle
	{
        THINLINE,
        THICKLINE,
        // The names of 001's designers; LineControl draws them as thin lines.
        Solid, Continuous, Dash, Dashed, Dot, Dotted
	}

    /// <summary>
    /// Shape drawn at a line end. NO_LINECAP leaves the end plain. The two circle styles differ
    /// only in whether the circle is filled.
    /// </summary>
    public enum LineCap
    {
        NO_LINECAP,
        ARROW_LINECAP,
        FILLED_CIRCLE_LINECAP,
        EMPTY_CIRCLE_LINECAP,
        // The names of 001's designers; LineControl draws them without a cap.
        None, Flat, Butt, Round, NoAnchor, Anchor, RoundAnchor, CircleAnchor, Arrow, ArrowStart
    }
}
