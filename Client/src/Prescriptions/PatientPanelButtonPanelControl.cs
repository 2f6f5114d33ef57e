/*
 * Builds a single row of seven auto-sized buttons in a non-wrapping flow panel and exposes them as
 * internal fields, so PatientPanel can attach the click handlers; the strip handles no clicks
 * itself.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Client
{
    /// <summary>
    /// Панель кнопок карточки пациента: переключение «Пациент»/«Льготы», сохранение и действия с льготами.
    /// </summary>
    public class PatientPanelButtonPanelControl : UserControl
    {
        internal readonly SimpleButton PatientButton = new SimpleButton();
        internal readonly SimpleButton BenefitsButton = new SimpleButton();
        internal readonly SimpleButton SaveButton = new SimpleButton();
        internal readonly SimpleButton AddBenefitButton = new SimpleButton();
        internal readonly SimpleButton EditBenefitButton = new SimpleButton();
        internal readonly SimpleButton RemoveBenefitButton = new SimpleButton();
        internal readonly SimpleButton CloseButton = new SimpleButton();

        public PatientPanelButtonPanelControl()
        {
            FlowLayoutPanel flow = new FlowLayoutPanel();
            flow.Dock = DockStyle.Fill;
            // Without wrapping, all seven buttons stay on one 28-pixel row, and buttons that do
            // not fit are clipped rather than moved to a second line.
            flow.WrapContents = false;
            Add(flow, PatientButton, "Пациент");
            Add(flow, BenefitsButton, "Льготы");
            Add(flow, SaveButton, "Сохранить");
            Add(flow, AddBenefitButton, "Добавить льготу");
            Add(flow, EditBenefitButton, "Открыть льготу");
            Add(flow, RemoveBenefitButton, "Снять льготу");
            Add(flow, CloseButton, "Закрыть");
            Controls.Add(flow);
            Height = 28;
        }

        /// <summary>
        /// AutoSize makes each button's width follow its caption; the 2-pixel margin spaces the
        /// buttons evenly in the flow.
        /// </summary>
        private static void Add(FlowLayoutPanel flow, SimpleButton button, string text)
        {
            button.Text = text;
            button.AutoSize = true;
            button.Margin = new Padding(2);
            flow.Controls.Add(button);
        }
    }
}
