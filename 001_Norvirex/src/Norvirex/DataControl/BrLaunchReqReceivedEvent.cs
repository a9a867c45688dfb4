/*
 * Launch request event carrying the requesting user's id and the launch arguments, both bound from
 * child elements; isSuccess is always true.
 */
using System;
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    public class BrLaunchReqReceivedEvent : BrSerioEventException
    {
        [XmlElement("UserId")]
        public String userId { get; set; }

        /// <summary>
        /// BrLaunchArguments declares no members, so only whether the element was present is kept.
        /// </summary>
        [XmlElement("LaunchArguments")]
        public BrLaunchArguments launchArguments { get; set; }

        /// <summary>
        /// アプリ実行要求を行ったユーザのIDを取得する
        /// </summary>
        /// <returns>アプリ実行要求を行ったユーザのID</returns>
        public String getUserId()
        {
            return userId;
        }

        /// <summary>
        /// アプリ実行要求を行ったユーザからの起動引数を取得する
        /// </summary>
        /// <returns>アプリ実行要求を行ったユーザからの起動引数</returns>
        public BrLaunchArguments getLaunchArguments()
        {
            return launchArguments;
        }

        public override bool isSuccess()
        {
            return true;
        }
    }
}
