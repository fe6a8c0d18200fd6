/*
 * Holds the form's Load handler, which does nothing; the command list and speed defaults are set
 * up in the constructor.
 */
using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// Form_ISO15693 的摘要描述。
    /// </summary>
    public partial class Form_ISO15693 : System.Windows.Forms.Form
    {
        private void Form_ISO15693_Load(object sender, System.EventArgs e)
        {

        }



    }
}
