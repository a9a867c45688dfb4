/*
 * Builds a device inquiry from a command string and interprets the parsed reply. GetCommand sends
 * the command as UTF-8 bytes. GetValueObject runs the response through BrPJLParser, rejects
 * replies whose echoed command differs from the stored one, and passes the parsed features to the
 * subclass's CreateValueObject to build the result.
 */
using System.Collections.Generic;
using System.Text;

namespace Rendatix.Common.DeviceControl
{
    /// <summary>
    /// inquire系のベースクラス.
    /// </summary>
    public abstract class InfoPJLBase<T> : IBrInfoPJL<T>
    {
        private string command_;

        /// <summary>
        /// 初期化.
        /// </summary>
        /// <param name="command"></param>
        public InfoPJLBase(string command)
        {
            this.command_ = command;
        }

        /// <summary>
        /// valueオブジェクトを作成.
        /// </summary>
        protected abstract T CreateValueObject(List<BrPJLFeature> features);

        #region IBrInfoPJL<T> メンバー

        public IEnumerable<byte> GetCommand()
        {
            return Encoding.UTF8.GetBytes(command_);
        }

        public bool GetValueObject(IEnumerable<byte> response, out bool isSupported, out T valueObject)
        {
            // レスポンスを解析
            var parser = new BrPJLParser();
            string inquireCommand;
            List<BrPJLFeature> features;
            if (!parser.Parse(response, out inquireCommand, out isSupported, out features))
            {
                // On a parse failure, isSupported keeps whatever value the parser assigned.
                valueObject = default(T);
                return false;
            }

            // 問い合わせコマンド判定
            if (inquireCommand != this.command_)
            {
                // A reply to another inquiry counts as unsupported even if the parser reported
                // support, so another command's data is never turned into this type's value.
                isSupported = false;
                valueObject = default(T);
                return false;
            }

            // valueオブジェクトを作成
            valueObject = CreateValueObject(features);
            return true;
        }

        #endregion
    }
}
