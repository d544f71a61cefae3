/*
 * Holds a game's id, its name and a flag for whether its delete button is disabled, as plain
 * get/set properties with no checks. Until assigned, the backing fields are null, null and false.
 */
namespace ZennoTor.Entitys
{
    /// <summary>
    /// 游戏按钮信息
    /// </summary>
    public class GameBtnInfo
    {
        private string _gid;
        private string _gname;
        private bool _disableDeleteButton;

        public string gid
        {
            get
            {
                return _gid;
            }

            set
            {
                _gid = value;
            }
        }

        public string gname
        {
            get
            {
                return _gname;
            }

            set
            {
                _gname = value;
            }
        }

        public bool disableDeleteButton
        {
            get
            {
                return _disableDeleteButton;
            }

            set
            {
                _disableDeleteButton = value;
            }
        }
    }
}
