/*
 * Keeps one instance of each main window for the application. Every form lives in a static field
 * and is created the first time its property is read, so all NavbarController instances share the
 * same forms and their state. Several fields are public, so other code can replace a form or clear
 * it. Setting a field to null makes the next property read build a fresh form.
 */
using Model.DataModel;
using UI.WEIIPAY;
using UI.Yun;
using Utility;

namespace UI
{
    using BLL;
    using Model;
    using PayModel;
    using PIXINFO;
    using System.Windows.Forms;
    using UI.Pay;
    using Utility.win32;

    public class NavbarController
    {
        /// <summary>
        /// Never created here; it stays null until something assigns it through the FrmMain setter.
        /// </summary>
        private static FrmMain _FrmMain;

        /// <summary>
        /// Public, so callers can choose which form serves as the table view that FrmTable returns.
        /// </summary>
        public static FormBase _FrmTable;

        private static FormBase _FrmTableList;

        /// <summary>
        /// Public, so a caller can null it out and the next FrmTableorder read builds a new
        /// FrmTableOrder.
        /// </summary>
        public static FormBase _FrmTableOrder;

        public static FormBase _FrmOrder;

        private static FormBase _FrmOrderList;

        private static FormBase _FrmSellout;

        private static FormBase _FrmMemberList;

        private static FormBase _FrmReport;

        public static FormBase _FrmSetting;

        private static FrmScale _FrmScale;

        public static FormBase _FrmTableTurn;

        public static FormBase _FrmTableMerge;

        public static FormBase _FrmTableQc;

        public FrmMain FrmMain
        {
            get
            {
                return _FrmMain;
            }
            set
            {
                _FrmMain = value;
            }
        }

        /// <summary>
        /// Falls back to the table list form. Unless _FrmTable is assigned directly, FrmTable and
        /// FrmTablelist return the same FrmTable object.
        /// </summary>
        public FormBase FrmTable
        {
            get
            {
                if (_FrmTable == null)
                {
                    _FrmTable = FrmTablelist;
                }
                return _FrmTable;
            }
        }

        public FormBase FrmTablelist
        {
            get
            {
                if (_FrmTableList == null)
                {
                    _FrmTableList = new FrmTable();
                }
                return _FrmTableList;
            }
        }

        public FormBase FrmTableorder
        {
            get
            {
                if (_FrmTableOrder == null)
                {
                    _FrmTableOrder = new FrmTableOrder();
                }
                return _FrmTableOrder;
            }
        }

        /// <summary>
        /// Returns the shared order form. Because _FrmOrder is public, an assigned instance is
        /// returned as is and not recreated.
        /// </summary>
        public FormBase FrmOrder
        {
            get
            {
                if (_FrmOrder == null)
                {
                    _FrmOrder = new FrmOrder();
                }
                return _FrmOrder;
            }
        }

        public FormBase FrmOrderList
        {
            get
            {
                if (_FrmOrderList == null)
                {
                    _FrmOrderList = new FrmOrderList();
                }
                return _FrmOrderList;
            }
        }

        public FormBase FrmSellout
        {
            get
            {
                if (_FrmSellout == null)
                {
                    _FrmSellout = new FrmSellout();
                }
                return _FrmSellout;
            }
        }

        public FormBase FrmMemberlist
        {
            get
            {
                if (_FrmMemberList == null)
                {
                    _FrmMemberList = new FrmMemberList();
                }
                return _FrmMemberList;
            }
        }

        public FormBase FrmReport
        {
            get
            {
                if (_FrmReport == null)
                {
                    _FrmReport = new FrmReport();
                }
                return _FrmReport;
            }
        }

        /// <summary>
        /// _FrmSetting is public; clearing it rebuilds the settings form on the next read.
        /// </summary>
        public FormBase FrmSetting
        {
            get
            {
                if (_FrmSetting == null)
                {
                    _FrmSetting = new FrmSetting();
                }
                return _FrmSetting;
            }
        }

        /// <summary>
        /// Typed as FrmScale rather than FormBase, so callers reach its own members without a cast.
        /// </summary>
        public FrmScale FrmScale
        {
            get
            {
                if (_FrmScale == null)
                {
                    _FrmScale = new FrmScale();
                }
                return _FrmScale;
            }
        }

        /// <summary>
        /// Turn, merge and table forms below follow the same rule: created on the first read, then
        /// the same object until someone clears the public field.
        /// </summary>
        public FormBase FrmTableTurn
        {
            get
            {
                if (_FrmTableTurn == null)
                {
                    _FrmTableTurn = new FrmTableTurn();
                }
                return _FrmTableTurn;
            }
        }

        public FormBase FrmTableMerge
        {
            get
            {
                if (_FrmTableMerge == null)
                {
                    _FrmTableMerge = new FrmTableMerge();
                }
                return _FrmTableMerge;
            }
        }

        public FormBase FrmTableQc
        {
            get
            {
                if (_FrmTableQc == null)
                {
                    _FrmTableQc = new FrmTableQc();
                }
                return _FrmTableQc;
            }
        }
    }
}
