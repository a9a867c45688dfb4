/*
 * Holds one process-wide integer, displayedWindowCount, starting at zero, which any code may read
 * or change.
 */
namespace SharePointLib {
    public static class DlgCounter {
        //===========================================
        // 随時変化するデータメンバ
        //=========================================== 
        public static int displayedWindowCount;

        // 明示的な静的コンストラクタ
        static DlgCounter() {
        }
    }
}
