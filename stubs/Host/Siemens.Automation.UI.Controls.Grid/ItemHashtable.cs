// Stand-in for the host framework: the data objects of a grid row, by key.
using System.Collections;

namespace Siemens.Automation.UI.Controls.Grid
{
    public class ItemHashtable : Hashtable
    {
    }
}
