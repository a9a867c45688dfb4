using System.Collections.Generic;
using System.Linq;

namespace Norvirex.AppDevKit.UpdateCheck.Models.Applications
{
    /// <summary>
    /// アプリケーション情報
    /// </summary>
    public class ApplicationsInformation
    {
        /// <param name="id">サーバのモデルID（SerialNoとして送る）</param>
        /// <param name="name">名称</param>
        /// <param name="language">言語（Specとして送る）</param>
        /// <param name="applicationVersions">アプリケーションIDとバージョン</param>
        public ApplicationsInformation(string id, string name, string language, params ApplicationVersion[] applicationVersions)
        {
            this.ID = id;
            this.Name = name;
            this.Language = language;
            // An explicit null for the params array becomes an empty list, so ApplicationVersions
            // is never null. The copy keeps later changes to the caller's array out.
            this.ApplicationVersions = applicationVersions?.ToList() ?? new List<ApplicationVersion>();
        }

        public string ID { get; }
        public string Name { get; }
        public string Language { get; }
        public List<ApplicationVersion> ApplicationVersions { get; }
    }

    /// <summary>
    /// アプリケーションIDとバージョン
    /// </summary>
    public class ApplicationVersion
    {
        public ApplicationVersion(string appID, string version)
        {
            this.ApplicationID = appID;
            this.Version = version;
        }

        public string ApplicationID { get; }
        public string Version { get; }
    }

    /// <summary>
    /// アプリケーションアップデート情報（バージョンごとの結果）
    /// </summary>
    public class ApplicationsUpdateInformation
    {
        public ApplicationsUpdateInformation(ApplicationsInformation applicationsInformation, IEnumerable<KeyValuePair<ApplicationVersion, UpdateInformation>> infoList = null)
        {
            this.ApplicationsInformation = applicationsInformation;
            // A null infoList gives an empty list. Each pair keeps a checked ApplicationVersion
            // beside its result, in the order given.
            this.UpdateCheckResults = infoList?.ToList() ?? new List<KeyValuePair<ApplicationVersion, UpdateInformation>>();
        }

        public ApplicationsInformation ApplicationsInformation { get; }
        public List<KeyValuePair<ApplicationVersion, UpdateInformation>> UpdateCheckResults { get; }
    }
}
