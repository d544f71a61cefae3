/*
 * Common base for sub-forms; it adds no members to BaseFormBase.
 */
using DSkin;
using DSkin.DirectUI;
using DSkin.Forms;

namespace ZennoTor.Forms.Sub
{
    public class BaseSubForm : BaseFormBase
    {
    }
}
