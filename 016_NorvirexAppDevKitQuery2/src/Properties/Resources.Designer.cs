namespace Norvirex.AppDevKit.Query2.Properties {
    using System;
    
    public partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Lingering object&quot;.
        /// </summary>
        public static string LASER_StatusType_42801 {
            get {
                return ResourceManager.GetString("LASER_StatusType_42801", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Remove anchored stream&quot;.
        /// </summary>
        public static string LASER_StatusType_42803 {
            get {
                return ResourceManager.GetString("LASER_StatusType_42803", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Remove Set, Get or Remove interrupted at the remote location by a new lock, since the object was lingering&quot;.
        /// </summary>
        public static string LASER_StatusType_42804 {
            get {
                return ResourceManager.GetString("LASER_StatusType_42804", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Stream ID not connected&quot;.
        /// </summary>
        public static string LASER_StatusType_42807 {
            get {
                return ResourceManager.GetString("LASER_StatusType_42807", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Lingering object&quot;.
        /// </summary>
        public static string LASER_StatusType_42901 {
            get {
                return ResourceManager.GetString("LASER_StatusType_42901", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Remove anchored stream&quot;.
        /// </summary>
        public static string LASER_StatusType_42903 {
            get {
                return ResourceManager.GetString("LASER_StatusType_42903", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Remove Set, Get or Remove interrupted at the remote location by a new lock, since the object was lingering&quot;.
        /// </summary>
        public static string LASER_StatusType_42904 {
            get {
                return ResourceManager.GetString("LASER_StatusType_42904", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Stream ID not connected&quot;.
        /// </summary>
        public static string LASER_StatusType_42907 {
            get {
                return ResourceManager.GetString("LASER_StatusType_42907", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Request payload Incomplete (Missing  Space ID Database Name)&quot;.
        /// </summary>
        public static string LASER_StatusType_44101 {
            get {
                return ResourceManager.GetString("LASER_StatusType_44101", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Request payload Incomplete (Missing  Space ID Stream ID)&quot;.
        /// </summary>
        public static string LASER_StatusType_44102 {
            get {
                return ResourceManager.GetString("LASER_StatusType_44102", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Request payload Size Too Large (Invalid Space ID :name)&quot;.
        /// </summary>
        public static string LASER_StatusType_44113 {
            get {
                return ResourceManager.GetString("LASER_StatusType_44113", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Request payload Size Too Large (Invalid Space ID :length)&quot;.
        /// </summary>
        public static string LASER_StatusType_44114 {
            get {
                return ResourceManager.GetString("LASER_StatusType_44114", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Request payload Size Too Large (Invalid  Space ID DatabaseName :name)&quot;.
        /// </summary>
        public static string LASER_StatusType_44115 {
            get {
                return ResourceManager.GetString("LASER_StatusType_44115", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Request payload Size Too Large (Invalid  Space ID DatabaseName :length)&quot;.
        /// </summary>
        public static string LASER_StatusType_44116 {
            get {
                return ResourceManager.GetString("LASER_StatusType_44116", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Invalid properties&quot;.
        /// </summary>
        public static string LASER_StatusType_48022 {
            get {
                return ResourceManager.GetString("LASER_StatusType_48022", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;VAULT Error returned from underlying OS&quot;.
        /// </summary>
        public static string LASER_StatusType_50000 {
            get {
                return ResourceManager.GetString("LASER_StatusType_50000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;VAULT Insufficient memory / storage to process request&quot;.
        /// </summary>
        public static string LASER_StatusType_50001 {
            get {
                return ResourceManager.GetString("LASER_StatusType_50001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;VAULT HTTP Request not fully processed (resource temporarily unavailable)&quot;.
        /// </summary>
        public static string LASER_StatusType_50002 {
            get {
                return ResourceManager.GetString("LASER_StatusType_50002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;VAULT Payload Too Large&quot;.
        /// </summary>
        public static string LASER_StatusType_50003 {
            get {
                return ResourceManager.GetString("LASER_StatusType_50003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;VAULT LASERToken not empty&quot;.
        /// </summary>
        public static string LASER_StatusType_50004 {
            get {
                return ResourceManager.GetString("LASER_StatusType_50004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;VAULT Unable to return the response. LASERToken cannot be supplied.&quot;.
        /// </summary>
        public static string LASER_StatusType_50005 {
            get {
                return ResourceManager.GetString("LASER_StatusType_50005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;VAULT Insufficient permissions/scopes&quot;.
        /// </summary>
        public static string LASER_StatusType_50006 {
            get {
                return ResourceManager.GetString("LASER_StatusType_50006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;VAULT Unauthorized or revoked client id (not valid)&quot;.
        /// </summary>
        public static string LASER_StatusType_50007 {
            get {
                return ResourceManager.GetString("LASER_StatusType_50007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;VAULT Stream state delete&quot;.
        /// </summary>
        public static string LASER_StatusType_50010 {
            get {
                return ResourceManager.GetString("LASER_StatusType_50010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;VAULT Stream disabled&quot;.
        /// </summary>
        public static string LASER_StatusType_50030 {
            get {
                return ResourceManager.GetString("LASER_StatusType_50030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;VAULT GSKit error occurred&quot;.
        /// </summary>
        public static string LASER_StatusType_50076 {
            get {
                return ResourceManager.GetString("LASER_StatusType_50076", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS UMDS transaction table is full - no resources to place the transaction&quot;.
        /// </summary>
        public static string LASER_StatusType_60000 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS Resources not available for certain operations (depends on the operation)&quot;.
        /// </summary>
        public static string LASER_StatusType_60003 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS Resources temporarily not available to process request&quot;.
        /// </summary>
        public static string LASER_StatusType_60004 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS Table sizes too small&quot;.
        /// </summary>
        public static string LASER_StatusType_60005 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS Paged read of message queue was stopped before the entire message queue is returned (Used only for peek &amp; receive)&quot;.
        /// </summary>
        public static string LASER_StatusType_60021 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS Request page size is NOT available now&quot;.
        /// </summary>
        public static string LASER_StatusType_60023 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60023", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS Stream not available&quot;.
        /// </summary>
        public static string LASER_StatusType_60026 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60026", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS Request NOT allowed on a stream that has been locked&quot;.
        /// </summary>
        public static string LASER_StatusType_60030 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS System message queue table is full&quot;.
        /// </summary>
        public static string LASER_StatusType_60102 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60102", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS Message ID already exists among all active messages in message queue or its history (on Post)&quot;.
        /// </summary>
        public static string LASER_StatusType_60116 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60116", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS optionArg message queue storage limit exceeded for Get&quot;.
        /// </summary>
        public static string LASER_StatusType_60120 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60120", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS Signal table is full - no resources to service this transaction&quot;.
        /// </summary>
        public static string LASER_StatusType_60122 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60122", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS Not allowed to lock database&quot; .
        /// </summary>
        public static string LASER_StatusType_60129 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60129", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS optionArg message either was not found due to a timeout or was expired by the time it was retrieved or keepLastRead time expired&quot;.
        /// </summary>
        public static string LASER_StatusType_60131 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60131", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS No acknowledgement from reader of message in keepLastRead queue&quot;.
        /// </summary>
        public static string LASER_StatusType_60132 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60132", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS Space does not exist for this user/password&quot;.
        /// </summary>
        public static string LASER_StatusType_60142 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60142", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS Item does not exist for this stream&quot;.
        /// </summary>
        public static string LASER_StatusType_60144 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60144", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS Asynchronous Messaging callback URL identification in use&quot;.
        /// </summary>
        public static string LASER_StatusType_60147 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60147", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS Cannot switch Asynchronous Messaging service while active&quot;.
        /// </summary>
        public static string LASER_StatusType_60148 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60148", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS Stream is not active or in the process of being deleted&quot;.
        /// </summary>
        public static string LASER_StatusType_60149 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60149", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS Cannot connect anonymously&quot;.
        /// </summary>
        public static string LASER_StatusType_60151 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60151", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS Space does not exist for anonymous user/password&quot;.
        /// </summary>
        public static string LASER_StatusType_60152 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60152", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS Lock id does not match the existing stream lock id.&quot;.
        /// </summary>
        public static string LASER_StatusType_60153 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60153", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS Property or property value name is too long &quot;.
        /// </summary>
        public static string LASER_StatusType_60156 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60156", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS Property already has reached the maximum number of stored values&quot;.
        /// </summary>
        public static string LASER_StatusType_60157 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60157", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS Property changed by someone else and is now deleted&quot;.
        /// </summary>
        public static string LASER_StatusType_60158 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60158", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS Property changed by someone else and now has a different value&quot;.
        /// </summary>
        public static string LASER_StatusType_60159 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60159", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS Property changed by someone else and now has a different timestamp&quot;.
        /// </summary>
        public static string LASER_StatusType_60160 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60160", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS Flush all of stream&apos;s messages based on message MODIFIED TIMESTAMP&quot;.
        /// </summary>
        public static string LASER_StatusType_60161 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60161", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS Flush all of stream&apos;s messages based on file date TIMESTAMP (not message date)&quot;.
        /// </summary>
        public static string LASER_StatusType_60162 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60162", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS Flush of stream&apos;s messages failed&quot;.
        /// </summary>
        public static string LASER_StatusType_60163 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60163", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS Flush all of stream&apos;s messages based on message REMOVEAFTER timestamp&quot;.
        /// </summary>
        public static string LASER_StatusType_60164 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60164", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS Stream no longer allows messages with the REMOVEAFTER time property&quot;.
        /// </summary>
        public static string LASER_StatusType_60165 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60165", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS Stream no longer allows messages with the REMOVEAFTER count and/or size properties&quot;.
        /// </summary>
        public static string LASER_StatusType_60166 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60166", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS Property name character limit exceeded&quot;.
        /// </summary>
        public static string LASER_StatusType_60167 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60167", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS Notification timing is set to On Receipt, but no messaging method is set&quot;.
        /// </summary>
        public static string LASER_StatusType_60170 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60170", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS This stream cannot be enabled until new messages are removed in accordance with ENABLE action rules&quot;.
        /// </summary>
        public static string LASER_StatusType_60179 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60179", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS This stream cannot be disabled until new messages are removed in accordance with DISABLE action rules&quot;.
        /// </summary>
        public static string LASER_StatusType_60181 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60181", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS A pause is required before continuing&quot;.
        /// </summary>
        public static string LASER_StatusType_60182 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60182", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS This stream must be disabled when managing PUSH subscribers&quot;.
        /// </summary>
        public static string LASER_StatusType_60183 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60183", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS Only PUSH subscribers allows in this stream&quot;.
        /// </summary>
        public static string LASER_StatusType_60184 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60184", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS No PUSH subscribers allows in this stream&quot;.
        /// </summary>
        public static string LASER_StatusType_60185 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60185", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS Failed to remove from gref&quot;.
        /// </summary>
        public static string LASER_StatusType_60189 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60189", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS The space ID is blank.&quot;.
        /// </summary>
        public static string LASER_StatusType_60191 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60191", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS Success but with no applicable API GET data returned&quot;.
        /// </summary>
        public static string LASER_StatusType_60200 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60200", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS Data returned may be incomplete as only some of the messages for an interest were retrieved&quot;.
        /// </summary>
        public static string LASER_StatusType_60201 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60201", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS Data returned may be incomplete as not all data from the stream is copied (limit is 10 MB)&quot;.
        /// </summary>
        public static string LASER_StatusType_60202 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60202", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS HTTP 1.0 Header is used and only the last of the data is returned&quot;.
        /// </summary>
        public static string LASER_StatusType_60203 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60203", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS Data returned may be incomplete as only some of the data from the stream is copied (limit is 100 messages)&quot;.
        /// </summary>
        public static string LASER_StatusType_60205 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60205", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS Indicates that there is more data (files) for the given browse request than actually can be returned&quot;.
        /// </summary>
        public static string LASER_StatusType_60210 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60210", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS This Transaction Token has already been used. Only remove/remove all calls can reuse the same requestId to remove a different message&quot;.
        /// </summary>
        public static string LASER_StatusType_60211 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60211", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;UMDS Data sent is not in valid XML format&quot;.
        /// </summary>
        public static string LASER_StatusType_60212 {
            get {
                return ResourceManager.GetString("LASER_StatusType_60212", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Request payload Size Too Large (Invalid  Space ID Property Name Length :length)&quot;.
        /// </summary>
        public static string LASER_StatusType_62002 {
            get {
                return ResourceManager.GetString("LASER_StatusType_62002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Request payload Size Too Large (Invalid Space ID Property Type Length :length)&quot;.
        /// </summary>
        public static string LASER_StatusType_62003 {
            get {
                return ResourceManager.GetString("LASER_StatusType_62003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Request payload Incomplete (Missing Space ID name/password)&quot;.
        /// </summary>
        public static string LASER_StatusType_62102 {
            get {
                return ResourceManager.GetString("LASER_StatusType_62102", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Request payload Incomplete (Missing Space ID name/password/size/action or threshold)&quot;.
        /// </summary>
        public static string LASER_StatusType_62103 {
            get {
                return ResourceManager.GetString("LASER_StatusType_62103", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Request payload Invalid (DatabaseName : :name)&quot;.
        /// </summary>
        public static string LASER_StatusType_62104 {
            get {
                return ResourceManager.GetString("LASER_StatusType_62104", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Request payload Incomplete (Missing :name)&quot;.
        /// </summary>
        public static string LASER_StatusType_62109 {
            get {
                return ResourceManager.GetString("LASER_StatusType_62109", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Request payload Incomplete (Interest Name) in  Space ID :name&quot;.
        /// </summary>
        public static string LASER_StatusType_62110 {
            get {
                return ResourceManager.GetString("LASER_StatusType_62110", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Request payload Incomplete (Missing Region/Stream Data) in  Space ID :name&quot;.
        /// </summary>
        public static string LASER_StatusType_62111 {
            get {
                return ResourceManager.GetString("LASER_StatusType_62111", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Request payload Incomplete (Invalid Region/Stream Name) in  Space ID :name&quot;.
        /// </summary>
        public static string LASER_StatusType_62112 {
            get {
                return ResourceManager.GetString("LASER_StatusType_62112", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Request payload Too Large (Invalid Space ID (variable length) : :length)&quot;.
        /// </summary>
        public static string LASER_StatusType_62116 {
            get {
                return ResourceManager.GetString("LASER_StatusType_62116", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Request payload Too Large (Invalid Space ID (variable length) : :length)&quot;.
        /// </summary>
        public static string LASER_StatusType_62117 {
            get {
                return ResourceManager.GetString("LASER_StatusType_62117", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Request payload Too Large (Invalid DatabaseName : :length)&quot;.
        /// </summary>
        public static string LASER_StatusType_62119 {
            get {
                return ResourceManager.GetString("LASER_StatusType_62119", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Request payload Too Large (Invalid :name (variable length) :length)&quot;.
        /// </summary>
        public static string LASER_StatusType_62120 {
            get {
                return ResourceManager.GetString("LASER_StatusType_62120", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Request payload Too Large (Invalid :name (variable length) :length)&quot;.
        /// </summary>
        public static string LASER_StatusType_62121 {
            get {
                return ResourceManager.GetString("LASER_StatusType_62121", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Request payload Too Large (Invalid Interest Name (variable length) in  Space ID :name) : :length)&quot;.
        /// </summary>
        public static string LASER_StatusType_62122 {
            get {
                return ResourceManager.GetString("LASER_StatusType_62122", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Request payload Too Large (Invalid Region/Stream (variable length) in Space ID :name) : :length)&quot;.
        /// </summary>
        public static string LASER_StatusType_62123 {
            get {
                return ResourceManager.GetString("LASER_StatusType_62123", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Request payload Too Large (Invalid Region/Stream (variable length) in Space ID :name) : :length)&quot;.
        /// </summary>
        public static string LASER_StatusType_62124 {
            get {
                return ResourceManager.GetString("LASER_StatusType_62124", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Request payload Too Large (Invalid Region/Stream (variable length) in Space ID :name) : :length)&quot;.
        /// </summary>
        public static string LASER_StatusType_62125 {
            get {
                return ResourceManager.GetString("LASER_StatusType_62125", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Request payload Too Large (Invalid Region/Stream (variable length) in Space ID :name) : :length)&quot;.
        /// </summary>
        public static string LASER_StatusType_62126 {
            get {
                return ResourceManager.GetString("LASER_StatusType_62126", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Request payload Too Large (Invalid Region/Stream (variable length) in Space ID :name) : :length)&quot;.
        /// </summary>
        public static string LASER_StatusType_62127 {
            get {
                return ResourceManager.GetString("LASER_StatusType_62127", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Procedural server error (Bad client)&quot;.
        /// </summary>
        public static string LASER_StatusType_65001 {
            get {
                return ResourceManager.GetString("LASER_StatusType_65001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Remove oldest&quot;.
        /// </summary>
        public static string LASER_StatusType_65002 {
            get {
                return ResourceManager.GetString("LASER_StatusType_65002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Blocking space stream full&quot;.
        /// </summary>
        public static string LASER_StatusType_65003 {
            get {
                return ResourceManager.GetString("LASER_StatusType_65003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Blocking space worker full&quot;.
        /// </summary>
        public static string LASER_StatusType_65004 {
            get {
                return ResourceManager.GetString("LASER_StatusType_65004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;No response available&quot;.
        /// </summary>
        public static string LASER_StatusType_65005 {
            get {
                return ResourceManager.GetString("LASER_StatusType_65005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Remove nonexistent node&quot;.
        /// </summary>
        public static string LASER_StatusType_65008 {
            get {
                return ResourceManager.GetString("LASER_StatusType_65008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Set node too large&quot;.
        /// </summary>
        public static string LASER_StatusType_65009 {
            get {
                return ResourceManager.GetString("LASER_StatusType_65009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;No room in State StreamEntry SetMap&quot;.
        /// </summary>
        public static string LASER_StatusType_65012 {
            get {
                return ResourceManager.GetString("LASER_StatusType_65012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;No room in data StreamEntry SetMap&quot;.
        /// </summary>
        public static string LASER_StatusType_65013 {
            get {
                return ResourceManager.GetString("LASER_StatusType_65013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Error server stream&quot;.
        /// </summary>
        public static string LASER_StatusType_65016 {
            get {
                return ResourceManager.GetString("LASER_StatusType_65016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Notify off&quot;.
        /// </summary>
        public static string LASER_StatusType_65024 {
            get {
                return ResourceManager.GetString("LASER_StatusType_65024", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Notify on&quot;.
        /// </summary>
        public static string LASER_StatusType_65025 {
            get {
                return ResourceManager.GetString("LASER_StatusType_65025", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Pretest failed for Add / Remove / Remove All operation / send / notify&quot;.
        /// </summary>
        public static string LASER_StatusType_65032 {
            get {
                return ResourceManager.GetString("LASER_StatusType_65032", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;877 Series return code for No Space object / Procedural error&quot;.
        /// </summary>
        public static string LASER_StatusType_65050 {
            get {
                return ResourceManager.GetString("LASER_StatusType_65050", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;877 Series return code for Store Full&quot;.
        /// </summary>
        public static string LASER_StatusType_65064 {
            get {
                return ResourceManager.GetString("LASER_StatusType_65064", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Routing failed with invalid app ID or interest name&quot;.
        /// </summary>
        public static string LASER_StatusType_70001 {
            get {
                return ResourceManager.GetString("LASER_StatusType_70001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Routing failed with interest name not allowed by the store&quot;.
        /// </summary>
        public static string LASER_StatusType_70004 {
            get {
                return ResourceManager.GetString("LASER_StatusType_70004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Routing failed trying to deliver a message to a blocking space&quot;.
        /// </summary>
        public static string LASER_StatusType_70007 {
            get {
                return ResourceManager.GetString("LASER_StatusType_70007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Routing failed with invalid space instruction message&quot;.
        /// </summary>
        public static string LASER_StatusType_70014 {
            get {
                return ResourceManager.GetString("LASER_StatusType_70014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Routing failed with invalid global reference message&quot;.
        /// </summary>
        public static string LASER_StatusType_70017 {
            get {
                return ResourceManager.GetString("LASER_StatusType_70017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Routing failed to interest name conflict&quot;.
        /// </summary>
        public static string LASER_StatusType_70018 {
            get {
                return ResourceManager.GetString("LASER_StatusType_70018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Routing failed with invalid interest name&quot;.
        /// </summary>
        public static string LASER_StatusType_70019 {
            get {
                return ResourceManager.GetString("LASER_StatusType_70019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Routing failed with unable to load buffer&quot;.
        /// </summary>
        public static string LASER_StatusType_70020 {
            get {
                return ResourceManager.GetString("LASER_StatusType_70020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Routing failed to unable to load subscription&quot;.
        /// </summary>
        public static string LASER_StatusType_70053 {
            get {
                return ResourceManager.GetString("LASER_StatusType_70053", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Routing failed with invalid State StreamEntry message&quot;.
        /// </summary>
        public static string LASER_StatusType_70069 {
            get {
                return ResourceManager.GetString("LASER_StatusType_70069", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Routing failed to connect to a blocking node&quot;.
        /// </summary>
        public static string LASER_StatusType_70070 {
            get {
                return ResourceManager.GetString("LASER_StatusType_70070", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Routing failed trying to set up an LSP ordered delivery channel&quot;.
        /// </summary>
        public static string LASER_StatusType_70071 {
            get {
                return ResourceManager.GetString("LASER_StatusType_70071", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Routing failed trying to set up an HTTP ordered delivery channel&quot;.
        /// </summary>
        public static string LASER_StatusType_70072 {
            get {
                return ResourceManager.GetString("LASER_StatusType_70072", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Routing failed with unable to obtain a reference to the TIBCO DataSynch lock table&quot;.
        /// </summary>
        public static string LASER_StatusType_70073 {
            get {
                return ResourceManager.GetString("LASER_StatusType_70073", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Routing failed with invalid State StreamEntry subject name&quot;.
        /// </summary>
        public static string LASER_StatusType_70074 {
            get {
                return ResourceManager.GetString("LASER_StatusType_70074", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Routing failed with invalid State StreamEntry lock operation type&quot;.
        /// </summary>
        public static string LASER_StatusType_70075 {
            get {
                return ResourceManager.GetString("LASER_StatusType_70075", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Routing failed with invalid State StreamEntry NotifyType &quot;.
        /// </summary>
        public static string LASER_StatusType_70076 {
            get {
                return ResourceManager.GetString("LASER_StatusType_70076", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Routing failed while resolving retained value on Post State StreamEntry operation&quot;.
        /// </summary>
        public static string LASER_StatusType_70077 {
            get {
                return ResourceManager.GetString("LASER_StatusType_70077", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Routing failed while create reference on Post State StreamEntry operation&quot;.
        /// </summary>
        public static string LASER_StatusType_70078 {
            get {
                return ResourceManager.GetString("LASER_StatusType_70078", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Routing failed while trying to parse REST POST &quot;remote receivers&quot; arguments&quot;.
        /// </summary>
        public static string LASER_StatusType_70100 {
            get {
                return ResourceManager.GetString("LASER_StatusType_70100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;No route is available to route a message to do a Space.remove()&quot;.
        /// </summary>
        public static string LASER_StatusType_70400 {
            get {
                return ResourceManager.GetString("LASER_StatusType_70400", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;No route is available for responding to a previous Space.get() request&quot;.
        /// </summary>
        public static string LASER_StatusType_70420 {
            get {
                return ResourceManager.GetString("LASER_StatusType_70420", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;No route is available for responding to a previous Space.query() request&quot;.
        /// </summary>
        public static string LASER_StatusType_70900 {
            get {
                return ResourceManager.GetString("LASER_StatusType_70900", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;The BRS has reported that this Vault or Vault Cluster has stopped accepting connections (Disconnect error code 2x-yyyy0001)&quot;.
        /// </summary>
        public static string LASER_StatusType_72001 {
            get {
                return ResourceManager.GetString("LASER_StatusType_72001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Bad mux protocol packet&quot;.
        /// </summary>
        public static string LASER_StatusType_72002 {
            get {
                return ResourceManager.GetString("LASER_StatusType_72002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Bad transport protocol packet&quot;.
        /// </summary>
        public static string LASER_StatusType_72003 {
            get {
                return ResourceManager.GetString("LASER_StatusType_72003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Listen failed, backlog&quot;.
        /// </summary>
        public static string LASER_StatusType_72004 {
            get {
                return ResourceManager.GetString("LASER_StatusType_72004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Exception in SwapHandshake&quot;.
        /// </summary>
        public static string LASER_StatusType_72032 {
            get {
                return ResourceManager.GetString("LASER_StatusType_72032", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Notification message belongs to previous protocol instance&quot;.
        /// </summary>
        public static string LASER_StatusType_72033 {
            get {
                return ResourceManager.GetString("LASER_StatusType_72033", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Response to disconnect received, but we didn&apos;t send a disconnect&quot;.
        /// </summary>
        public static string LASER_StatusType_72034 {
            get {
                return ResourceManager.GetString("LASER_StatusType_72034", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Connect to BRS on bad port&quot;.
        /// </summary>
        public static string LASER_StatusType_72035 {
            get {
                return ResourceManager.GetString("LASER_StatusType_72035", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Binding exclusive Queue on a Queue that already has consumers&quot;.
        /// </summary>
        public static string LASER_StatusType_72036 {
            get {
                return ResourceManager.GetString("LASER_StatusType_72036", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;RoutingDomainInstanceKey passed for unnamed domain&quot;.
        /// </summary>
        public static string LASER_StatusType_72037 {
            get {
                return ResourceManager.GetString("LASER_StatusType_72037", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Unable to MD5Sign challenge request&quot;.
        /// </summary>
        public static string LASER_StatusType_72038 {
            get {
                return ResourceManager.GetString("LASER_StatusType_72038", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Unable to MD5Verify challenge response&quot;.
        /// </summary>
        public static string LASER_StatusType_72039 {
            get {
                return ResourceManager.GetString("LASER_StatusType_72039", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Auto-spinup of protocol instance while one already existed&quot;.
        /// </summary>
        public static string LASER_StatusType_72040 {
            get {
                return ResourceManager.GetString("LASER_StatusType_72040", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Problem establishing the Transport Layer Security parameters&quot;.
        /// </summary>
        public static string LASER_StatusType_72041 {
            get {
                return ResourceManager.GetString("LASER_StatusType_72041", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Problem encountered attempting to negotiate TLS channel set-up protocol&quot;.
        /// </summary>
        public static string LASER_StatusType_72042 {
            get {
                return ResourceManager.GetString("LASER_StatusType_72042", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Failed to create the security token as requested&quot;.
        /// </summary>
        public static string LASER_StatusType_72043 {
            get {
                return ResourceManager.GetString("LASER_StatusType_72043", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Connection establishment request did not include a valid user ID or password&quot;.
        /// </summary>
        public static string LASER_StatusType_72044 {
            get {
                return ResourceManager.GetString("LASER_StatusType_72044", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Connection establishment request had an invalid user ID or password&quot;.
        /// </summary>
        public static string LASER_StatusType_72045 {
            get {
                return ResourceManager.GetString("LASER_StatusType_72045", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Telegram exceeds the maximum size  - ASL exception&quot;.
        /// </summary>
        public static string LASER_StatusType_72049 {
            get {
                return ResourceManager.GetString("LASER_StatusType_72049", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Bind failed  - ASL exception&quot;.
        /// </summary>
        public static string LASER_StatusType_72050 {
            get {
                return ResourceManager.GetString("LASER_StatusType_72050", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Key creation failure&quot;.
        /// </summary>
        public static string LASER_StatusType_72051 {
            get {
                return ResourceManager.GetString("LASER_StatusType_72051", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Response received but not expected due to IO shut down etc.&quot;.
        /// </summary>
        public static string LASER_StatusType_72052 {
            get {
                return ResourceManager.GetString("LASER_StatusType_72052", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;ALS receive failure&quot;.
        /// </summary>
        public static string LASER_StatusType_72053 {
            get {
                return ResourceManager.GetString("LASER_StatusType_72053", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;ALS send failure&quot;.
        /// </summary>
        public static string LASER_StatusType_72054 {
            get {
                return ResourceManager.GetString("LASER_StatusType_72054", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;ALS receive timeout&quot;.
        /// </summary>
        public static string LASER_StatusType_72055 {
            get {
                return ResourceManager.GetString("LASER_StatusType_72055", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;ALS invalid return code&quot;.
        /// </summary>
        public static string LASER_StatusType_72056 {
            get {
                return ResourceManager.GetString("LASER_StatusType_72056", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;ALS setup failed&quot;.
        /// </summary>
        public static string LASER_StatusType_72057 {
            get {
                return ResourceManager.GetString("LASER_StatusType_72057", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;NORVIREX Notifications intentionally bypassed for performance testing only&quot;.
        /// </summary>
        public static string LASER_StatusType_72058 {
            get {
                return ResourceManager.GetString("LASER_StatusType_72058", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;NORVIREX Notifications SLA violated for Space.get() operation processing - Exception&quot;.
        /// </summary>
        public static string LASER_StatusType_72059 {
            get {
                return ResourceManager.GetString("LASER_StatusType_72059", resourceCulture);
            }
        }
    }
}
