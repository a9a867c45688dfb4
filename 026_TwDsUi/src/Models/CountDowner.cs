/*
 * Counts down once a second on a task started by the constructor, so construction alone begins the
 * countdown. Each round passes the current count to the notify action, sleeps a second and
 * decrements. When the count reaches zero the completion action runs; both actions run on the
 * task's thread and may be null. Dispose only sets the flag the loop reads.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace TwDsUi.Models
{
    internal class CountDowner : IDisposable
    {
        private const Int32 OneSecond = 1000;

        // ------------------
        // public property
        // ------------------
        // none

        // ------------------
        // public method
        // ------------------

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="notifyCountAction">カウント進行時に呼ばれるアクション</param>
        /// <param name="countDownCompletedAction">カウントダウン終了時に呼ばれるアクション</param>
        /// <param name="countDown_second">カウントダウン起動時の秒数</param>
        public CountDowner(
            Action<Int32>   notifyCountAction,          // カウントが進む度に呼ばれる関数
            Action          countDownCompletedAction,   // カウントダウン終了時に呼ばれる関数
            Int32           countDown_second)           // カウントダウン開始時の数値
        {
            this.StartCountingDown(notifyCountAction, countDownCompletedAction, countDown_second);
        }

        public void Dispose()
        {
            this.IsCanceled = true;
        }

        // ------------------
        // private method
        // ------------------

        // メイン処理
        private void StartCountingDown(
            Action<Int32>   notifyCountAction,          // カウントが進む度に呼ばれる関数
            Action          countDownCompletedAction,   // カウントダウン終了時に呼ばれる関数
            Int32           countDown_second)           // カウントダウン開始時の数値　秒数
        {
            var currentCount = countDown_second;

            // Taskはスレッドプールで動作するのでカウントダウン中に処理がスリープしない
            Task.Factory.StartNew(() =>
            {
                // The body runs at least once. Starting at 3 notifies 3, 2 and 1 and completes
                // about three seconds later; starting at 0 still notifies 0 and completes after
                // one second.
                do
                {
                    // onNextのアクション
                    notifyCountAction?.Invoke(currentCount);

                    Thread.Sleep(OneSecond);

                    currentCount--;

                    // Cancellation is noticed only after the current sleep, up to a second after
                    // Dispose, and it skips the completion action.
                    if (this.IsCanceled)
                    {
                        return;
                    }

                } while (0 < currentCount);

                // onCompletedのアクション
                countDownCompletedAction?.Invoke();
            });
        }

        // ------------------
        // private property
        // ------------------

        // スレッドのキャンセラー
        private Boolean IsCanceled
        {
            get;
            set;
        }

        // ------------------
        // private field
        // ------------------
        // none
    }
}
