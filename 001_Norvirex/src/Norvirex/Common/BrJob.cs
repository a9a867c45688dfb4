/*
 * Defines the contract for jobs. Execute starts a job without blocking and returns a JobState at
 * once, and Cancel stops a running job. JobExecuteException carries a JobState out of lower layers
 * such as communication code. BrPageCounter lets internal code pass each counted page to
 * subscribers of PageCounted through NotifyPageCounted.
 */
namespace Norvirex.Common
{
    using System;

    /**
     * @brief ジョブ実行共通クラス
     */
    public abstract class BrJob
    {
        /**
         * @brief ジョブ実行
         * 
         * ジョブの実行要求を受け、ジョブを開始する。
         * 
         * @return 呼び出し時発生したエラーを返す。@ref BrJob.JobState も参照のこと。
         * 
         * @note 
         *   Execute メソッドはノンブロッキングに動作する必要がある。
         *   時間のかかる処理は Execute() とは別のスレッドを起こし、そこで実行する。
         * 
         */
        public abstract JobState Execute();
        
        /** @brief ジョブキャンセル
         * 
         * 実行中のジョブをキャンセルする。
         * 
         */
        public abstract void Cancel();

        /**
         * @brief 状態値
         * 
         */
        public enum JobState
        {
            SuccessJob,                     /// ジョブを正常に完了
            SuccessJobSubmit,               /// ジョブを正常に受け付けた
            ErrorJob,                       /// ジョブ内でエラー
            ErrorJobConnectionFailure,      /// 接続断
            ErrorJobParameterInvalid,       /// 指定されたパラメータが不正
            ErrorJobCancel,                 /// 処理をキャンセル
        };

        /**
         * @brief 例外クラス - 通信処理等に包含されているエラー状態値を示す
         */
        public class JobExecuteException : Exception
        {
            /// <summary>
            /// Wraps the state to report, so code that catches this exception can return State
            /// directly as the job's result.
            /// </summary>
            public JobExecuteException(JobState s)
            {
                this.State = s;
            }

            /// <summary>
            /// When no specific state is given, the exception reports the generic ErrorJob.
            /// </summary>
            public JobExecuteException()
            {
                this.State = JobState.ErrorJob;
            }

            /// <summary>
            /// This is a public mutable field, so a handler may read or replace the state before
            /// passing it on.
            /// </summary>
            public JobState State;
        }
    }

    /**
     * @brief ページカウント通知クラス
     */
    public class BrPageCounter
    {
        /**
         * @brief ページがカウントされた時に発生するイベント
         */
        public event EventHandler<PageCountedEventArgs> PageCounted;

        /**
         * @brief カウントされたページ数を保持するクラス
         */
        public class PageCountedEventArgs : EventArgs
        {
            /** 
             * @brief ページ数 
             * 
             * 最後にカウントされたページ数
             */
            public int PageIndex { get; set; }

        }

        /// <summary>
        /// The sender is passed through unchanged, so subscribers see the object that counted the
        /// page rather than this counter.
        /// </summary>
        internal void NotifyPageCounted(object sender, int pageIndex)
        {
            // The null-conditional call makes this a no-op when there are no subscribers;
            // otherwise a new event args object is built for each page.
            PageCounted?.Invoke(sender, new PageCountedEventArgs 
            {
                PageIndex = pageIndex 
            });
        }
    }
}
