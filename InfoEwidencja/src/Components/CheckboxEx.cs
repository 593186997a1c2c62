/*
 * Windows Forms checkbox that can hold a PageField reference alongside its check state.
 */
namespace Info_Ewidencja.Components
{
    public class CheckBoxEx : System.Windows.Forms.CheckBox
    {
        public CheckBoxEx()
            : base()
        {
        }

        public PageField PageField { get; set; }
    }
}
