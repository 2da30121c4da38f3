/*
 * Releases the components container only on explicit disposal, then lets the base Form dispose
 * itself.
 */
using System.Windows.Forms;

namespace Components
{
    public partial class ComponentForm : Form
    {


        #region Form Dispose Override

        protected override void Dispose(bool e)
        {
            // Skipped when called from a finalizer or when no container exists.
            if (e && components != null)
            {
                components.Dispose();
            }
            base.Dispose(e);
        }

        #endregion

    }
}
