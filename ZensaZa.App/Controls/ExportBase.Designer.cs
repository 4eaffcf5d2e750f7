using System.ComponentModel;
using System.Windows.Forms;

namespace ZensaZa.App.Controls
{
    internal abstract partial class ExportBase
    {
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
