/*
 * Shows modal error boxes titled "Error." with an OK button, owned by the given window. The
 * constructor that takes text shows its box at once. The parameterless constructor builds an
 * instance whose methods show fixed Thai-language messages for read, save, over-budget and
 * incomplete-input failures.
 */
using System.Windows.Forms;

namespace JaltaLin
{
    public class ErrorBox
    {
        public ErrorBox()
        {
        }
        /// <summary>
        /// The box appears during construction, and the instance keeps no state afterward.
        /// </summary>
        public ErrorBox(IWin32Window oOwner, string cText)
        {
            MessageBox.Show(oOwner, cText, "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        public void ReadDataError(IWin32Window oOwner)
        {
            MessageBox.Show(oOwner, "ไม่สามารถอ่านข้อมูลได้ กรุณาลองใหม่อีกครั้ง!", "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        public void SaveDataError(IWin32Window oOwner)
        {
            MessageBox.Show(oOwner, "ไม่สามารถบันทึกข้อมูลได้ กรุณาลองใหม่อีกครั้ง!", "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        public void AmountBudgetOver(IWin32Window oOwner)
        {
            MessageBox.Show(oOwner, "ไม่สามารถเพิ่มรายการได้ เนื่องจากจำนวนเงินเกิน ยอดงบประมาณ!", "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        public void InputDataEmpty(IWin32Window oOwner)
        {
            MessageBox.Show(oOwner, "ท่านยังใส่ข้อมูลไม่ครบ กรุณาตรวจสอบอีกครั้ง!", "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
