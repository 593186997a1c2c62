using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Info_Ewidencja.Options
{
    /// <summary>
    /// Strona okna ustawień: tytuł u góry, kontrolki klasy pochodnej pod nim.
    /// </summary>
    public class BaseGroup : UserControl
    {
        protected AppOptions option;
        protected LabelControl labelTitle;

        public BaseGroup()
        {
            labelTitle = new LabelControl();
            labelTitle.Appearance.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            labelTitle.Location = new Point(14, 14);
            labelTitle.Name = "labelTitle";
            labelTitle.TabIndex = 1;
            // Added in the base constructor, so it exists before a derived InitializeComponent
            // runs, which only sets its text and z-order.
            Controls.Add(labelTitle);
            Size = new Size(440, 344);
        }

        /// <summary>
        /// Empty by default: pages with nothing to store need not override it.
        /// </summary>
        public virtual void SaveSetting() { }

        /// <summary>
        /// true: z kontrolek do opcji, false: z opcji do kontrolek.
        /// </summary>
        public virtual void UpdateData(bool saveAndValidate) { }

        /// <summary>
        /// Runs on every page in the dictionary's own enumeration order.
        /// </summary>
        public static void UpdateData(Dictionary<string, BaseGroup> groups, bool saveAndValidate)
        {
            foreach (BaseGroup group in groups.Values)
            {
                group.UpdateData(saveAndValidate);
            }
        }

        /// <summary>
        /// option stays null until this runs, so call it before UpdateData or SaveSetting.
        /// </summary>
        public static void SetOptionsData(Dictionary<string, BaseGroup> groups, AppOptions data)
        {
            foreach (BaseGroup group in groups.Values)
            {
                group.option = data;
            }
        }
    }
}
