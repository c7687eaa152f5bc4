/*
 * Lets a control hand out its tool strips as a sequence.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace SearchTextFilePro
{
    public interface IHasToolStrip
    {
        IEnumerable<ToolStrip> EnumerateToolStrips();
    }
}
