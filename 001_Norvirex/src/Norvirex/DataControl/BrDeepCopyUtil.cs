namespace Norvirex.DataControl
{
	/// <summary>
	/// オブジェクトの、非 staticなフィールドを 再帰的に deepcopy する Utility です。
	/// </summary>
	static class BrDeepCopyUtil
    {
        /// <summary>
        /// A new processor is created on each call, so no state is shared between copies.
        /// </summary>
        public static T DeepCloneForDataControl<T>(this T origin)
        {
            return CreateDeepCopyProcessor().DeepCopyProcess(origin);
        }

        private static IBrDeepCopyProcessor CreateDeepCopyProcessor()
        {
            return new DeepCopyProcessorImpl();
        }
    }
}
