namespace K_RC_SERVER.Resource
{
    /// <summary>
    /// The texts of the server that the client shows (the server's display resource).
    /// </summary>
    public static class Display
    {
        /// <summary>The name of a new folder.</summary>
        public static string TXT_CREATE_SUB_FOLDER => "新しいフォルダー";

        // The drawing import (L020/P070): its error and warning messages and the names of its steps.

        /// <summary>An error in a step of the drawing import: {0} the step, {1} the error.</summary>
        public static string MSG_ERR => "{0}でエラーが発生しました。{1}";
        /// <summary>The count of the warnings that are not listed: {0} the count.</summary>
        public static string MSG_WCOUNT => "他{0}件の警告があります。";
        /// <summary>A drawn continuous foundation not in the list: {0} mark, {1} floor.</summary>
        public static string MSG_NO_LIST_RENZOKUKISO => "連続基礎リストに存在しません。記号：{0} 階：{1}";
        /// <summary>A drawn column not in the list: {0} mark, {1} floor.</summary>
        public static string MSG_NO_LIST_HASHIRA => "柱リストに存在しません。記号：{0} 階：{1}";
        /// <summary>A drawn beam not in the list: {0} part, {1} mark, {2} floor.</summary>
        public static string MSG_NO_LIST_HARI => "梁リストに存在しません。部位：{0} 記号：{1} 階：{2}";
        /// <summary>A drawn slab not in the list: {0} part, {1} mark, {2} floor.</summary>
        public static string MSG_NO_LIST_YUKA => "床リストに存在しません。部位：{0} 記号：{1} 階：{2}";
        /// <summary>A drawn opening not in the list: {0} mark, {1} floor.</summary>
        public static string MSG_NO_LIST_VOID => "開口リストに存在しません。記号：{0} 階：{1}";
        /// <summary>A drawn underground wall not in the list: {0} mark, {1} floor.</summary>
        public static string MSG_NO_LIST_CHIKAKABE => "地下壁リストに存在しません。記号：{0} 階：{1}";
        /// <summary>The step that reads the drawing files.</summary>
        public static string TXT_GET_XML => "図面ファイルの読込";
        /// <summary>The step that makes the foundation rows.</summary>
        public static string TXT_CREATE_KISO => "基礎データの作成";
        /// <summary>The step that makes the column rows.</summary>
        public static string TXT_CREATE_HASHIRA => "柱データの作成";
        /// <summary>The step that makes the beam rows.</summary>
        public static string TXT_CREATE_HARI => "梁データの作成";
        /// <summary>The step that makes the slab rows.</summary>
        public static string TXT_CREATE_YUKA => "床データの作成";
        /// <summary>The step that makes the wall rows.</summary>
        public static string TXT_CREATE_KABE => "壁データの作成";
        /// <summary>The step that makes the stair rows.</summary>
        public static string TXT_CREATE_KAIDAN => "階段データの作成";
        /// <summary>The step that makes the parapet rows.</summary>
        public static string TXT_CREATE_PARAPET => "パラペットデータの作成";
        /// <summary>The step that makes the miscellaneous rows.</summary>
        public static string TXT_CREATE_ZATSU => "雑データの作成";
        /// <summary>The step that makes the extra concrete of the columns.</summary>
        public static string TXT_HASHIRA_MASHIUCHI => "柱増打ちの作成";
        /// <summary>The step that makes the extra concrete of the beams.</summary>
        public static string TXT_HARI_MASHIUCHI => "梁増打ちの作成";
        /// <summary>The step that makes the extra concrete of the walls.</summary>
        public static string TXT_KABE_MASHIUCHI => "壁増打ちの作成";
        /// <summary>The step that makes the extra concrete of the slabs.</summary>
        public static string TXT_YUKA_MASHIUCHI => "床増打ちの作成";
        /// <summary>The step that writes the extra concrete of the slabs.</summary>
        public static string TXT_REGIST_YUKA_MASHIUCHI => "床増打ちの登録";
        /// <summary>The step that deducts the slabs laid on beams.</summary>
        public static string TXT_OKISLAB_KOJO => "置きスラブ控除の作成";
    }
}
