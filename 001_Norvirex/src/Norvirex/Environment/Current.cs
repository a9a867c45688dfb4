using System.Net.Http;
using Norvirex.Environment;
using Norvirex.IO;
using Norvirex.Imaging;
using Norvirex.DataControl;

/**
 * @brief  依存関係のインスタンスを一箇所に集約して生成するクラス
 */
namespace Norvirex.Environment
{
	/**
	 * このクラスに含まれる定数やメソッドは、ライブラリ間で依存関係を持ったインスタンスを生成する用途に用いる
	 */
	public class Current
	{
		/// <summary>
		/// PublicationOnly lets racing threads each run the factory; only the first finished result
		/// is kept and the others are discarded, so the Create methods must tolerate being called
		/// more than once.
		/// </summary>
		private static readonly System.Lazy<BrFileSystem> _file = new System.Lazy<BrFileSystem>(() =>
		{
			return CreateBrFileSystem();
		}, System.Threading.LazyThreadSafetyMode.PublicationOnly);

		private static readonly System.Lazy<IZenreNiaClientFactory> _netClient = new System.Lazy<IZenreNiaClientFactory>(() =>
		{
			return CreateNetworkClientFactory();
		}, System.Threading.LazyThreadSafetyMode.PublicationOnly);

		private static readonly System.Lazy<IBrImageFactory> _imageFactory = new System.Lazy<IBrImageFactory>(() =>
		{
			return CreateImageFactory();
		}, System.Threading.LazyThreadSafetyMode.PublicationOnly);

		/// <summary>
		/// Gets the file system.
		/// </summary>
		/// <value>The file system.</value>
		public static BrFileSystem FileSystem
		{
			// A null from the factory surfaces here as NotImplementedException on every access;
			// with PublicationOnly the null itself is cached, so later calls do not retry.
			get {
				var f = _file.Value;
				if(f == null) {
					throw new System.NotImplementedException("Sorry. This target framework is not supported.");
				}
				return f;
			}
		}

		/// <summary>
		/// Gets the network client factory.
		/// </summary>
		/// <value>The network client factory.</value>
		public static IZenreNiaClientFactory NetworkClientFactory
		{
			get {
				var nc = _netClient.Value;
				if(nc == null) {
					throw new System.NotImplementedException("Sorry. This target framework is not supported.");
				}
				return nc;
			}
		}

		/// <summary>
		/// Gets the image factory.
		/// </summary>
		/// <value>The image factory.</value>
		public static IBrImageFactory ImageFactory
		{
			get {
				var ifa = _imageFactory.Value;
				if(ifa == null) {
					throw new System.NotImplementedException("Sorry. This target framework is not supported.");
				}
				return ifa;
			}
		}

		/// <summary>
		/// Initializes the library.
		/// </summary>
		public static void InitializeSynoVex()
		{
			// なにも使用されないと最終リンクで消えてしまうため明示的な呼び出し方法を提供し利用者が利用できるようにする
			// このメソッドは何も処理しなくても良い。今後ばらばらに追加される静的初期化処理を一括して呼び出す場合に修正するおそれがあるためここに用意しておく
		}

		/// <summary>
		/// ファイルシステムのメソッドオブジェクト
		/// </summary>
		/// <returns>The b r file system.</returns>
		private static BrFileSystem CreateBrFileSystem()
		{
			return new BrFileSystem();
		}

		/// <summary>
		/// Creates the network client factory.
		/// </summary>
		/// <returns>The network client factory.</returns>
		private static IZenreNiaClientFactory CreateNetworkClientFactory()
		{
			// Stub and Record modes take precedence over the real factory; the choice is made
			// once, at first access, and stays for the process lifetime.
			if(Stub.SOCKET_MODE == SocketMode.Stub) {
				return new Norvirex.IO.StubSocket.StubSocketFactory(); //★パッケージリポジトリへリリースしない
			}
			else if(Stub.SOCKET_MODE == SocketMode.Record) {
				return new Norvirex.IO.SocketRecorder.SocketRecorderFactory(); //★パッケージリポジトリへリリースしない
			}
			return new ZenreNiaClientFactory();
		}

		/**
		 * Creates the image factory.
		 * @return The image factory.
		 */
		private static IBrImageFactory CreateImageFactory()
		{
			return new Net45BrImageFactory();
		}

		/// <summary>
		/// コンストラクタで指定した1つの機械にストレージ容量制限など詳細な制御機能を追加したクラスを返す
		/// </summary>
		/// <returns>The phoenix control.</returns>
		/// <param name="node">Node.</param>
		/// <param name="ua">Ua.</param>
		public static IBrPhoenixControl CreatePhoenixControl(string node, string ua)
		{
			return new BrPhoenixControlImpl(node, ua);
		}

		/// <summary>
		/// コンストラクタで指定した1つの機械にストレージ容量制限など詳細な制御機能を追加したクラスを返す
		/// </summary>
		/// <returns>The phoenix control.</returns>
		/// <param name="node">Node.</param>
		/// <param name="ua">Ua.</param>
		/// <param name="configMaybeNull">Config parameter.</param>
		public static IBrPhoenixControl CreatePhoenixControl(string node, string ua, IBrSerioControlConfig configMaybeNull)
		{
			return new BrPhoenixControlImpl(node, ua, configMaybeNull);
		}

		/// <summary>
		/// コンストラクタで指定した1つの機械にストレージ容量制限など詳細な制御機能を追加したクラスを返す
		/// </summary>
		/// <returns>The phoenix control.</returns>
		/// <param name="configMaybeNull">Config parameter.</param>
		public static IBrPhoenixControl CreatePhoenixControl(IBrSerioControlConfig configMaybeNull)
		{
			// This overload passes true as a second argument, unlike the node/ua overloads, so it
			// builds the control from the config alone.
			return new BrPhoenixControlImpl(configMaybeNull, true);
		}

		/// <summary>
		/// Creates the serio client.
		/// </summary>
		/// <returns>The serio client.</returns>
		/// <param name="config">Config.</param>
		public static IBrSerioControl CreateSerioClient(IBrSerioControlConfig config)
		{
			// The config is passed straight through; no null check is made here, unlike the
			// configMaybeNull overloads.
			return new BrSerioControlImpl(config, true);
		}

		/// <summary>
		/// Creates the fax image creator.
		/// </summary>
		/// <returns>The fax image creator.</returns>
		public static IBrFaxImageCreator CreateFaxImageCreator()
		{
			return new Net45BrFaxImageCreator();
		}

		/// <summary>
		/// Creates the memorychecker.
		/// </summary>
		/// <returns>The memory checker.</returns>
		public static BrMemoryChecker CreateMemoryChecker()
		{
			return new Net45BrMemoryChecker();
		}

		/// <summary>
		/// Creates the RegionInfo instance
		/// </summary>
		/// <returns>The RegionInfo instance</returns>
		public static IBrRegionInfo CreateRegionInfo()
		{
			return new DesktopBrRegionInfo();
		}
	}
}
