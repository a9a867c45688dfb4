/*
 * Gathers XML node names as string constants in one static class, so code that refers to them
 * shares a single spelling.
 */
using System;

namespace FaxHistoryManagerLib
{
    public static class XMLNodeConst
    {
        /// <summary>
        /// Values are the literal node names, so editing one changes what names are written or
        /// matched in the XML.
        /// </summary>
        public const string XmlRoot = "FaxHistorys";
        public const string XmlHistoryManagerElement = "HistoryManager";
        public const string XmlFaxItemElement = "FaxItem";
        public const string Image = "Image";
        public const string Path = "Path";
        public const string ReceiveTime = "ReceiveTime";
        public const string Sender = "Sender";
        public const string Receiver = "Receiver";
        public const string Filename = "Filename";
        public const string UnRead = "UnRead";
        public const string Flag = "Flag";
        /// <summary>
        /// Field names and values differ here: the XML name is the shorter value, such as "Count",
        /// not the field name.
        /// </summary>
        public const string PageCount = "Count";
        public const string FileType = "Type";
        public const string DataSize = "Size";
        public const string SaveFolder = "SaveFolder";
        public const string UploadStatusId = "UploadStatusId";
        public const string SharePointServerUserName = "SharePointServerUserName";
        /// <summary>
        /// Being public const, these values are copied into referencing assemblies, which need
        /// recompiling after a change.
        /// </summary>
        public const string Password = "Password";
        public const string UserNode = "User";
        public const string UserName = "Name";
        public const string SortNode = "UserSort";
        public const string SortIndex = "SortIndex";
    }
}
