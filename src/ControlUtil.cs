/*
 * Shows modal MetroFramework message boxes, and runs API accesses behind a loading dialog. Each
 * message helper waits until the user closes its box. access runs the APIs on a thread-pool task
 * while the UI thread waits in the loading dialog's ShowDialog, and the task closes that dialog
 * through CloseDialog when it finishes. getControlsAll walks child controls, and Invork runs an
 * action on a control's thread.
 */
using TorneVel.Api.Core;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace TorneVel.QR
{
    /// <summary>
    /// コントロール関連のユーティリティクラス。
    /// </summary>
    internal static class ControlUtil
    {
        /// <summary>
        /// 指定したフォームに対するインフォメーションメッセージボックスを表示し、ユーザが操作して閉じるまで制御を戻しません。
        /// </summary>
        /// <param name="owner">所有者となるウィンドウ</param>
        /// <param name="message">表示するメッセージ</param>
        public static void infomation(Form owner, string message)
        {
            MetroFramework.MetroMessageBox.Show(owner, message, "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // After the modal box returns, focus goes back to the owner, and a null owner skips
            // this step.
            owner?.Activate();
        }
        /// <summary>
        /// 指定したフォームに対する注意メッセージボックスを表示し、ユーザが操作して閉じるまで制御を戻しません。
        /// </summary>
        /// <param name="owner">所有者となるウィンドウ</param>
        /// <param name="message">表示するメッセージ</param>
        public static void exclamation(Form owner, string message)
        {
            MetroFramework.MetroMessageBox.Show(owner, message, "注意", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            owner?.Activate();
        }

        /// <summary>
        /// 指定したフォームに対するエラーメッセージボックスを表示し、ユーザが操作して閉じるまで制御を戻しません。
        /// </summary>
        /// <param name="owner">所有者となるウィンドウ</param>
        /// <param name="message">表示するメッセージ</param>
        public static void error(Form owner, string message)
        {
            MetroFramework.MetroMessageBox.Show(owner, message, "失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
            owner?.Activate();
        }

        /// <summary>
        /// 指定したフォームに対するはい／いいえボタンを備えた確認メッセージボックスを表示し、ユーザが操作して閉じるまで制御を戻しません。
        /// </summary>
        /// <param name="owner">所有者となるウィンドウ</param>
        /// <param name="message">表示するメッセージ</param>
        /// <returns>はいの場合はtrue、いいえの場合はfalse。</returns>
        public static bool confirmYesNo(Form owner, string message)
        {
            var result = MetroFramework.MetroMessageBox.Show(owner, message, "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            owner?.Activate();
            // Only the Yes button maps to true, so No or any other result gives false.
            return result == DialogResult.Yes;
        }

        /// <summary>
        /// アクセスしに行きます。
        /// </summary>
        /// <param name="api">アクセス対象API。</param>
        /// <param name="call_back">アクセス完了時に呼ばれる関数。</param>
        public static bool access(TorneVelApiBase api, Action call_back = null)
        {
            // Wraps the single API in a one-element array so both overloads share the same dialog
            // and result logic.
            return access(new TorneVelApiBase[] { api }, call_back);
        }


        /// <summary>
        /// 複数ならアクセスしに行きます。
        /// </summary>
        /// <param name="apis">アクセス対象API。</param>
        /// <param name="call_back">アクセス完了時に呼ばれる関数。</param>
        public static bool access(TorneVelApiBase[] apis, Action call_back = null)
        {
            using (MessageBoxLoading mb = new MessageBoxLoading(MessageBoxLoading.LoadingType.ApiAccess))
            {
                // Starts true and is ANDed with each API result, so one failure makes the whole
                // call return false; for example, results true, false, true give false.
                var ret = true;
                Task.Run(async () =>
                {
                    try
                    {
                        foreach (var api in apis)
                        {
                            // The non-short-circuit &= still awaits every API in order, even after
                            // one has returned false.
                            ret &= await api.accessAync();
                        }
                    }
                    finally
                    {
                        // The finally block runs even when an access throws, so the callback is
                        // still attempted and the dialog is still closed, which lets ShowDialog
                        // below return.
                        try
                        {
                            call_back?.Invoke();
                        }
                        catch
                        {
                            // An exception from the callback is swallowed here and reported only
                            // as a false result.
                            ret = false;
                        }

                        mb.CloseDialog();
                    }
                });
                // Blocks in a modal loop until the task calls CloseDialog, and only then is ret
                // read and returned.
                mb.ShowDialog();
                return ret;
            }
        }

        /// <summary>
        /// 指定したControl型配下すべてのコントロールを取得します。
        /// <para>再起的に検索します。</para>
        /// </summary>
        /// <typeparam name="T">Control型。</typeparam>
        /// <param name="control">Control型。</param>
        /// <returns>Control配下すべてのコントロールからT型がキャストできるものを再起的に探す。</returns>
        public static List<T> getControlsAll<T>(this Control control) where T : System.Windows.Forms.Control
        {
            var ret = new List<T>();
            if (control.Controls == null && control.Controls.Count == 0) return ret;
            foreach (Control item in control.Controls)
            {
                // Children are added before their parent, so the list is in depth-first
                // post-order; a panel holding one button gives [button, panel] when T is Control.
                ret.AddRange(item.getControlsAll<T>());
                if (item is T t) ret.Add(t);
            }
            return ret;
        }

        /// <summary>
        /// 指定するコントロールかどうかに関わらず、デリゲートが呼ばれます。
        /// <para>インボークが必要ならインボークして呼びます。</para>
        /// </summary>
        /// <param name="control">判定インボークが必要かどうかを判定するコントロール。</param>
        /// <param name="action">デリゲート。</param>
        public static void Invork(Control control, Action action)
        {
            // When called from another thread, Invoke runs the action on the control's thread and
            // waits for it to finish before returning.
            if (control.InvokeRequired)
            {
                control.Invoke(action);
                return;
            }
            action.Invoke();
        }
    }
}
