/*
 * Shows a MetroFramework message box as a busy indicator, with its buttons shrunk to zero size and
 * a title and message chosen by the LoadingType given. The handle is created in the constructor,
 * so CloseDialog can marshal the close onto the UI thread when it is called from another thread.
 */
using System;
using System.Windows.Forms;

namespace TorneVel.QR
{
    public partial class MessageBoxLoading : MetroFramework.MetroMessageBoxControl
    {
        public MessageBoxLoading(LoadingType type)
        {
            InitializeComponent();
            //ボタンを非表示
            this.Body.getControlsAll<MetroFramework.Controls.MetroButton>().ForEach(button => button.Size = new System.Drawing.Size(0, 0));


            // A type not listed leaves Properties.Title and Properties.Message unchanged.
            switch (type)
            {
                case LoadingType.ApiAccess:
                    this.Properties.Title = "データ取得中";
                    this.Properties.Message = "データ取得中...";
                    break;
                case LoadingType.CreateReport:
                    this.Properties.Title = "点呼簿作成中";
                    this.Properties.Message = "点呼簿作成中...";
                    break;
                case LoadingType.CreateQR:
                    this.Properties.Title = "QR作成中";
                    this.Properties.Message = "QR作成中...";
                    break;
                default:
                    break;
            }

            this.ArrangeApperance();
            // 表示前に処理が終わってもCloseDialogで閉じられるよう、ハンドルを先に作成
            this.CreateHandle();
        }

        /// <summary>
        /// This constructor only registers with the container and runs InitializeComponent, without
        /// setting any text, hiding buttons or creating the handle.
        /// </summary>
        public MessageBoxLoading(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// このメッセージボックスを閉じます。
        /// </summary>
        public void CloseDialog()
        {
            Action closer = () =>
            {
                //ハンドルが作成されていない、または破棄済みなら何もしない。
                if (!IsHandleCreated) return;
                if (IsDisposed) return;
                Close();
            };
            try
            {
                // From a worker thread the close is marshalled with Invoke, and any exception from
                // Invoke or Close is swallowed by the empty catch.
                if (InvokeRequired)
                {
                    Invoke(closer);
                    return;
                }
                closer();
            }
            catch { }
        }

        public enum LoadingType
        {
            //データ取得中
            ApiAccess,
            //点呼簿作成中
            CreateReport,
            //QR作成中
            CreateQR
        }
    }
}
