using System;
using System.IO;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Wassr;
using Velbelix.UI;

namespace Velbelix
{
    /// <summary>
    /// Velbelix メインウィンドウごにょごにょ
    /// </summary>
    public class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Each title goes to the list manager of its tab. kPublicTimeLineTagTitle and
        /// kTodoTagTitle are also written into btnMsgType, whose text sendMessage compares to
        /// choose the posting target.
        /// </summary>
        private const string kPublicTimeLineTagTitle = "Public";
        private const string kFriendsTimeLineTagTitle = "Friend";
        private const string kRepliesTagTitle = "Replies";
        private const string kUserTagTitle = "User";
        private const string kChannelTimeLineTagTitle = "Channel";
        private const string kFriendsListTagTitle = "Friends";
        private const string kFollowersListTagTitle = "Followers";
        private const string kChannelsListTagTitle = "Channels";
        private const string kTodoTagTitle = "TODO";

        private const string kNowUpdating = " *";

        // リストビューに使うイメージリスト
        private System.Windows.Forms.ImageList imglistSmallIcon;
        // リストビューのイメージサムネイルを取ってくるときのインデックス
        private List<int> imglistSmallIconIndex;
        // ユーザリストに使うイメージリスト
        private System.Windows.Forms.ImageList imglistLargeIcon;
        // ユーザリストのサムネイルインデックスリスト
        private List<int> imglistLargeIconIndex;
        
        // チャンネルリストに使うイメージリスト
        private System.Windows.Forms.ImageList imglistChannelIcon;
        // チャンネルリストのサムネイルインデックスリスト
        private List<int> imglistChannelIconIndex;

        // WASSRを操作するコアクラス
        private WassrCore core_;
        // 右クリックで「reply」を選択したときのreplyの相手のメッセージID
        private string rid_;
        // チャンネルタブ選択したときにリストビューの情報を記憶して的新
        private ChannelListTag channelTag_;
        // 未取得イメージ用ダミーイメージ
        private Image dummyImage_;

        // タイムラインとかのリストビューに表示するイメージの取得とキャッシュ
        private ImageManager imageManeger_;
        // ピクトワードのイメージの取得とキャッシュ
        private PictgramManager pictwordManager_;
        
        // レスポンス用のフォーム.マウスオーバーで表示
        private MessageDispForm responceForm_;
        // ピクトワードのアイコン表示ように作ったフォーム
        private IconDispForm iconForm_;
        // これはなくしたい・・(背景色を取ってくるためだけにしか使ってないし・・)
        private UIColorSet colorset_;
        
        // パブリックタイムライン管理クラス
        private ListTimeLine ltPublic_;
        // フレンドタイムラインクラス
        private ListTimeLine ltFriends_;
        // リプライタイムラインクラス
        private ListTimeLine ltReplies_;
        // ターゲットのユーザタイムライン
        private ListTimeLineUser ltUser_;
        // フレンドリスト一覧表示用
        private ListUser luFriends_;
        // フォロワーリスト一覧表示用
        private ListUser luFollowers_;
        // チャンネルリスト用
        private ListChannel lcChannels_;
        // ターゲットのチャンネルメッセージの管理
        private ListTimeLineChannel lctChannelTL_;
        // ｔｏｄｏメッセージ用管理
        private ListTodo lTodos_;
        
        // 各リストビューに対応するコンテキストメニュー登録
        private Hashtable List2MenuMap_;
        // 歯車ｸﾘｸったときに表示するアイコン一覧表示用のフォームで使われるくるくるするｾﾝｻ
        private NobControl pictgramNob_;

        // 設定ファイル（xml）の管理
        private Utility.SettingXMLManager xml_;
        // リスト更新用タイマー
        private System.Windows.Forms.Timer timerOtherUpdate;
        // リストビューのアップデート用タイマー
        private System.Windows.Forms.Timer timerUpdate;

        /// <summary>
        /// Owns the timers, image lists, context menus and tray icon that InitializeComponent
        /// creates with it, so Dispose releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ContextMenuStrip cmnuWassrMessage;
        private System.Windows.Forms.ToolStripMenuItem replyToolStripMenuItem;
        private System.Windows.Forms.TextBox textMessage;
        /// <summary>
        /// Its designer image is kept in MainForm_Load as the placeholder for profile images that
        /// are not cached yet.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureUser;
        private System.Windows.Forms.Panel panelMsg;
        /// <summary>
        /// The caption is the current posting mode, read by sendMessage and reset by
        /// messageTypeClear when clicked.
        /// </summary>
        private System.Windows.Forms.Button btnMsgType;
        private System.Windows.Forms.TabPage FollowersList;
        private System.Windows.Forms.ListView listFollowersList;
        private System.Windows.Forms.TabPage FriendList;
        private System.Windows.Forms.ListView listFriendList;
        private System.Windows.Forms.TabPage Friend;
        private System.Windows.Forms.ListView listFriend;
        private System.Windows.Forms.ColumnHeader friendColumnUser;
        private System.Windows.Forms.ColumnHeader friendColumnTime;
        private System.Windows.Forms.ColumnHeader friendColumnMessage;
        private System.Windows.Forms.TabPage Public;
        private System.Windows.Forms.ListView listPublic;
        private System.Windows.Forms.ColumnHeader publicColumnUser;
        private System.Windows.Forms.ColumnHeader publicColumnTime;
        private System.Windows.Forms.ColumnHeader publicColumnmessage;
        private System.Windows.Forms.ToolStripMenuItem tsmiCreateFavorite;
        private System.Windows.Forms.ToolStripMenuItem tsmiDeleteFavorite;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiCreateFriendship;
        private System.Windows.Forms.ToolStripMenuItem tsmiDeleteFriendship;
        private System.Windows.Forms.ContextMenuStrip cmnuWassrUser;
        private System.Windows.Forms.ToolStripMenuItem tsmiCreateFriendshipUser;
        private System.Windows.Forms.ToolStripMenuItem tsmiDeleteFriendshipUser;
        private TabPage ChannelsList;
        private ListView listChannelList;
        private TabPage Channel;
        private ListView listChannel;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        /// <summary>
        /// The caption shows the current character count of textMessage rather than a fixed label.
        /// </summary>
        private Button btnSendMessage;
        private TabPage TODO;
        private ListView listTodo;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private NotifyIcon notifyIcon;
        private ToolStripMenuItem tsmiToDoStart;
        private ToolStripMenuItem tsmiToDoStop;
        private ToolStripMenuItem tsmiToDoDone;
        private ContextMenuStrip cmnuToDo;
        /// <summary>
        /// Has no image of its own; drawPictgram paints the selected user's name from its Tag.
        /// </summary>
        private PictureBox userName;
        private ImageList imglistAppIcon;
        /// <summary>
        /// Pages are always located with TabPages.IndexOf, so handlers keep working if the tab
        /// order changes.
        /// </summary>
        private TabControl TabMain;
        /// <summary>
        /// Turned by NobControl; its rotation drives the pictogram picker window.
        /// </summary>
        private PictureBox pictureNob;
        private ImageList imglistDefaultPictgram;
        private TabPage Replies;
        private ListView listReplies;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private TabPage User;
        private ListView listUser;
        private ColumnHeader columnHeader12;
        private ColumnHeader columnHeader13;
        private ColumnHeader columnHeader14;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader11;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem tsmiUserTimeLine;
        /// <summary>
        /// Shows the selected message as HTML built by PictgramDraw.
        /// </summary>
        private WebBrowser messageBrowser;
        private ToolStripMenuItem tsmiReplyTimeLine;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem ﾕｰｻﾞｰTLToolStripMenuItem;
        private ContextMenuStrip cmnuWassrChannel;
        private ToolStripMenuItem ｲｲﾈToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem tsmiToDoDelete;

        /// <summary>
        /// Only the controls are built here; the core, the managers and the list bindings exist
        /// only after MainForm_Load has run.
        /// </summary>
        public MainForm()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose call, following the
            // standard disposing pattern.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.cmnuToDo = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiToDoStart = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiToDoStop = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiToDoDone = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiToDoDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.imglistSmallIcon = new System.Windows.Forms.ImageList(this.components);
            this.imglistLargeIcon = new System.Windows.Forms.ImageList(this.components);
            this.cmnuWassrMessage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiCreateFavorite = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDeleteFavorite = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiCreateFriendship = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDeleteFriendship = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiUserTimeLine = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiReplyTimeLine = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.timerUpdate = new System.Windows.Forms.Timer(this.components);
            this.replyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textMessage = new System.Windows.Forms.TextBox();
            this.pictureUser = new System.Windows.Forms.PictureBox();
            this.panelMsg = new System.Windows.Forms.Panel();
            this.messageBrowser = new System.Windows.Forms.WebBrowser();
            this.pictureNob = new System.Windows.Forms.PictureBox();
            this.userName = new System.Windows.Forms.PictureBox();
            this.btnMsgType = new System.Windows.Forms.Button();
            this.btnSendMessage = new System.Windows.Forms.Button();
            this.FollowersList = new System.Windows.Forms.TabPage();
            this.listFollowersList = new System.Windows.Forms.ListView();
            this.FriendList = new System.Windows.Forms.TabPage();
            this.listFriendList = new System.Windows.Forms.ListView();
            this.Friend = new System.Windows.Forms.TabPage();
            this.listFriend = new System.Windows.Forms.ListView();
            this.friendColumnUser = new System.Windows.Forms.ColumnHeader();
            this.friendColumnTime = new System.Windows.Forms.ColumnHeader();
            this.friendColumnMessage = new System.Windows.Forms.ColumnHeader();
            this.Public = new System.Windows.Forms.TabPage();
            this.listPublic = new System.Windows.Forms.ListView();
            this.publicColumnUser = new System.Windows.Forms.ColumnHeader();
            this.publicColumnTime = new System.Windows.Forms.ColumnHeader();
            this.publicColumnmessage = new System.Windows.Forms.ColumnHeader();
            this.TabMain = new System.Windows.Forms.TabControl();
            this.Replies = new System.Windows.Forms.TabPage();
            this.listReplies = new System.Windows.Forms.ListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.User = new System.Windows.Forms.TabPage();
            this.listUser = new System.Windows.Forms.ListView();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.Channel = new System.Windows.Forms.TabPage();
            this.listChannel = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.ChannelsList = new System.Windows.Forms.TabPage();
            this.listChannelList = new System.Windows.Forms.ListView();
            this.TODO = new System.Windows.Forms.TabPage();
            this.listTodo = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.cmnuWassrUser = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiCreateFriendshipUser = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDeleteFriendshipUser = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ﾕｰｻﾞｰTLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imglistChannelIcon = new System.Windows.Forms.ImageList(this.components);
            this.timerOtherUpdate = new System.Windows.Forms.Timer(this.components);
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.imglistAppIcon = new System.Windows.Forms.ImageList(this.components);
            this.imglistDefaultPictgram = new System.Windows.Forms.ImageList(this.components);
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.cmnuWassrChannel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ｲｲﾈToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.cmnuToDo.SuspendLayout();
            this.cmnuWassrMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureUser)).BeginInit();
            this.panelMsg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureNob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userName)).BeginInit();
            this.FollowersList.SuspendLayout();
            this.FriendList.SuspendLayout();
            this.Friend.SuspendLayout();
            this.Public.SuspendLayout();
            this.TabMain.SuspendLayout();
            this.Replies.SuspendLayout();
            this.User.SuspendLayout();
            this.Channel.SuspendLayout();
            this.ChannelsList.SuspendLayout();
            this.TODO.SuspendLayout();
            this.cmnuWassrUser.SuspendLayout();
            this.cmnuWassrChannel.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmnuToDo
            // 
            this.cmnuToDo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiToDoStart,
            this.tsmiToDoStop,
            this.tsmiToDoDone,
            this.tsmiToDoDelete});
            this.cmnuToDo.Name = "cmnuWassr";
            this.cmnuToDo.Size = new System.Drawing.Size(108, 92);
            // 
            // tsmiToDoStart
            // 
            this.tsmiToDoStart.Name = "tsmiToDoStart";
            this.tsmiToDoStart.Size = new System.Drawing.Size(107, 22);
            this.tsmiToDoStart.Text = "ｶｲｼ";
            this.tsmiToDoStart.Click += new System.EventHandler(this.todoMenu);
            // 
            // tsmiToDoStop
            // 
            this.tsmiToDoStop.Name = "tsmiToDoStop";
            this.tsmiToDoStop.Size = new System.Drawing.Size(107, 22);
            this.tsmiToDoStop.Text = "ﾃｲｼ";
            this.tsmiToDoStop.Click += new System.EventHandler(this.todoMenu);
            // 
            // tsmiToDoDone
            // 
            this.tsmiToDoDone.Name = "tsmiToDoDone";
            this.tsmiToDoDone.Size = new System.Drawing.Size(107, 22);
            this.tsmiToDoDone.Text = "ﾄﾞｰﾝ!";
            this.tsmiToDoDone.Click += new System.EventHandler(this.todoMenu);
            // 
            // tsmiToDoDelete
            // 
            this.tsmiToDoDelete.Name = "tsmiToDoDelete";
            this.tsmiToDoDelete.Size = new System.Drawing.Size(107, 22);
            this.tsmiToDoDelete.Text = "ﾓｳｲﾗﾈ";
            this.tsmiToDoDelete.Click += new System.EventHandler(this.todoMenu);
            // 
            // imglistSmallIcon
            // 
            this.imglistSmallIcon.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imglistSmallIcon.ImageSize = new System.Drawing.Size(16, 16);
            this.imglistSmallIcon.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imglistLargeIcon
            // 
            this.imglistLargeIcon.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imglistLargeIcon.ImageSize = new System.Drawing.Size(64, 64);
            this.imglistLargeIcon.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // cmnuWassrMessage
            // 
            this.cmnuWassrMessage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCreateFavorite,
            this.tsmiDeleteFavorite,
            this.toolStripSeparator1,
            this.tsmiCreateFriendship,
            this.tsmiDeleteFriendship,
            this.toolStripSeparator2,
            this.tsmiUserTimeLine,
            this.tsmiReplyTimeLine,
            this.toolStripSeparator5});
            this.cmnuWassrMessage.Name = "cmnuWassr";
            this.cmnuWassrMessage.Size = new System.Drawing.Size(151, 154);
            this.cmnuWassrMessage.Text = "ﾕｰｻﾞｰTL(ﾘﾌﾟﾗｲ)";
            // 
            // tsmiCreateFavorite
            // 
            this.tsmiCreateFavorite.Name = "tsmiCreateFavorite";
            this.tsmiCreateFavorite.Size = new System.Drawing.Size(150, 22);
            this.tsmiCreateFavorite.Text = "ｲｲﾈ";
            this.tsmiCreateFavorite.Click += new System.EventHandler(this.createFavorite);
            // 
            // tsmiDeleteFavorite
            // 
            this.tsmiDeleteFavorite.Name = "tsmiDeleteFavorite";
            this.tsmiDeleteFavorite.Size = new System.Drawing.Size(150, 22);
            this.tsmiDeleteFavorite.Text = "ｲｸﾅｲ";
            this.tsmiDeleteFavorite.Click += new System.EventHandler(this.deleteFavorite);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(147, 6);
            // 
            // tsmiCreateFriendship
            // 
            this.tsmiCreateFriendship.Name = "tsmiCreateFriendship";
            this.tsmiCreateFriendship.Size = new System.Drawing.Size(150, 22);
            this.tsmiCreateFriendship.Text = "ﾌﾚﾝﾄﾞ";
            this.tsmiCreateFriendship.Click += new System.EventHandler(this.createFriendship);
            // 
            // tsmiDeleteFriendship
            // 
            this.tsmiDeleteFriendship.Name = "tsmiDeleteFriendship";
            this.tsmiDeleteFriendship.Size = new System.Drawing.Size(150, 22);
            this.tsmiDeleteFriendship.Text = "ﾌﾚﾝﾄﾞﾔﾒ";
            this.tsmiDeleteFriendship.Click += new System.EventHandler(this.deleteFriendship);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(147, 6);
            // 
            // tsmiUserTimeLine
            // 
            this.tsmiUserTimeLine.Name = "tsmiUserTimeLine";
            this.tsmiUserTimeLine.Size = new System.Drawing.Size(150, 22);
            this.tsmiUserTimeLine.Text = "ﾕｰｻﾞｰTL(ｾﾚｸﾄ)";
            this.tsmiUserTimeLine.Click += new System.EventHandler(this.showUserTimeLine);
            // 
            // tsmiReplyTimeLine
            // 
            this.tsmiReplyTimeLine.Name = "tsmiReplyTimeLine";
            this.tsmiReplyTimeLine.Size = new System.Drawing.Size(150, 22);
            this.tsmiReplyTimeLine.Text = "ﾕｰｻﾞｰTL(ﾘﾌﾟﾗｲ)";
            this.tsmiReplyTimeLine.Click += new System.EventHandler(this.showReplyTimeLine);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(147, 6);
            // 
            // timerUpdate
            // 
            this.timerUpdate.Interval = 60000;
            this.timerUpdate.Tick += new System.EventHandler(this.OnTickUpdate);
            // 
            // replyToolStripMenuItem
            // 
            this.replyToolStripMenuItem.Name = "replyToolStripMenuItem";
            this.replyToolStripMenuItem.Size = new System.Drawing.Size(99, 22);
            this.replyToolStripMenuItem.Text = "Reply";
            // 
            // textMessage
            // 
            this.textMessage.Location = new System.Drawing.Point(98, 73);
            this.textMessage.Name = "textMessage";
            this.textMessage.Size = new System.Drawing.Size(361, 19);
            this.textMessage.TabIndex = 33;
            this.textMessage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textMessage_KeyPress);
            // 
            // pictureUser
            // 
            this.pictureUser.BackColor = System.Drawing.Color.Black;
            this.pictureUser.Image = ((System.Drawing.Image)(resources.GetObject("pictureUser.Image")));
            this.pictureUser.Location = new System.Drawing.Point(2, 3);
            this.pictureUser.Name = "pictureUser";
            this.pictureUser.Size = new System.Drawing.Size(64, 64);
            this.pictureUser.TabIndex = 30;
            this.pictureUser.TabStop = false;
            // 
            // panelMsg
            // 
            this.panelMsg.Controls.Add(this.messageBrowser);
            this.panelMsg.Controls.Add(this.pictureNob);
            this.panelMsg.Controls.Add(this.userName);
            this.panelMsg.Controls.Add(this.btnMsgType);
            this.panelMsg.Controls.Add(this.pictureUser);
            this.panelMsg.Controls.Add(this.textMessage);
            this.panelMsg.Controls.Add(this.btnSendMessage);
            this.panelMsg.Location = new System.Drawing.Point(2, 204);
            this.panelMsg.Name = "panelMsg";
            this.panelMsg.Size = new System.Drawing.Size(521, 99);
            this.panelMsg.TabIndex = 35;
            this.panelMsg.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.userMouseDblClick);
            this.panelMsg.Resize += new System.EventHandler(this.panelMsg_Resize);
            // 
            // messageBrowser
            // 
            this.messageBrowser.Location = new System.Drawing.Point(72, 20);
            this.messageBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.messageBrowser.Name = "messageBrowser";
            this.messageBrowser.Size = new System.Drawing.Size(441, 47);
            this.messageBrowser.TabIndex = 40;
            // 
            // pictureNob
            // 
            this.pictureNob.Location = new System.Drawing.Point(72, 73);
            this.pictureNob.Name = "pictureNob";
            this.pictureNob.Size = new System.Drawing.Size(20, 20);
            this.pictureNob.TabIndex = 38;
            this.pictureNob.TabStop = false;
            // 
            // userName
            // 
            this.userName.Location = new System.Drawing.Point(72, 0);
            this.userName.Name = "userName";
            this.userName.Size = new System.Drawing.Size(441, 18);
            this.userName.TabIndex = 37;
            this.userName.TabStop = false;
            this.userName.Paint += new System.Windows.Forms.PaintEventHandler(this.drawPictgram);
            // 
            // btnMsgType
            // 
            this.btnMsgType.Location = new System.Drawing.Point(2, 73);
            this.btnMsgType.Name = "btnMsgType";
            this.btnMsgType.Size = new System.Drawing.Size(64, 20);
            this.btnMsgType.TabIndex = 35;
            this.btnMsgType.Text = "Public";
            this.btnMsgType.UseVisualStyleBackColor = true;
            this.btnMsgType.Click += new System.EventHandler(this.btnMsgType_Click);
            // 
            // btnSendMessage
            // 
            this.btnSendMessage.Location = new System.Drawing.Point(465, 73);
            this.btnSendMessage.Name = "btnSendMessage";
            this.btnSendMessage.Size = new System.Drawing.Size(47, 20);
            this.btnSendMessage.TabIndex = 34;
            this.btnSendMessage.Text = "0";
            this.btnSendMessage.UseVisualStyleBackColor = true;
            this.btnSendMessage.Click += new System.EventHandler(this.btnSendMessage_Click);
            // 
            // FollowersList
            // 
            this.FollowersList.Controls.Add(this.listFollowersList);
            this.FollowersList.Location = new System.Drawing.Point(4, 21);
            this.FollowersList.Name = "FollowersList";
            this.FollowersList.Size = new System.Drawing.Size(513, 172);
            this.FollowersList.TabIndex = 3;
            this.FollowersList.Text = "Followers";
            this.FollowersList.UseVisualStyleBackColor = true;
            // 
            // listFollowersList
            // 
            this.listFollowersList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listFollowersList.Location = new System.Drawing.Point(0, 0);
            this.listFollowersList.Name = "listFollowersList";
            this.listFollowersList.Size = new System.Drawing.Size(513, 172);
            this.listFollowersList.TabIndex = 1;
            this.listFollowersList.TileSize = new System.Drawing.Size(96, 96);
            this.listFollowersList.UseCompatibleStateImageBehavior = false;
            this.listFollowersList.View = System.Windows.Forms.View.Tile;
            this.listFollowersList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.userMouseDblClick);
            this.listFollowersList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listMouseClick);
            // 
            // FriendList
            // 
            this.FriendList.Controls.Add(this.listFriendList);
            this.FriendList.Location = new System.Drawing.Point(4, 21);
            this.FriendList.Name = "FriendList";
            this.FriendList.Size = new System.Drawing.Size(513, 172);
            this.FriendList.TabIndex = 2;
            this.FriendList.Text = "Friends";
            this.FriendList.UseVisualStyleBackColor = true;
            // 
            // listFriendList
            // 
            this.listFriendList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listFriendList.Location = new System.Drawing.Point(0, 0);
            this.listFriendList.Name = "listFriendList";
            this.listFriendList.Size = new System.Drawing.Size(513, 172);
            this.listFriendList.TabIndex = 0;
            this.listFriendList.TileSize = new System.Drawing.Size(96, 96);
            this.listFriendList.UseCompatibleStateImageBehavior = false;
            this.listFriendList.View = System.Windows.Forms.View.Tile;
            this.listFriendList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.userMouseDblClick);
            this.listFriendList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listMouseClick);
            // 
            // Friend
            // 
            this.Friend.Controls.Add(this.listFriend);
            this.Friend.Location = new System.Drawing.Point(4, 21);
            this.Friend.Name = "Friend";
            this.Friend.Size = new System.Drawing.Size(513, 172);
            this.Friend.TabIndex = 1;
            this.Friend.Text = "Friend";
            this.Friend.UseVisualStyleBackColor = true;
            // 
            // listFriend
            // 
            this.listFriend.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.friendColumnUser,
            this.friendColumnTime,
            this.friendColumnMessage});
            this.listFriend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listFriend.FullRowSelect = true;
            this.listFriend.GridLines = true;
            this.listFriend.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listFriend.HideSelection = false;
            this.listFriend.Location = new System.Drawing.Point(0, 0);
            this.listFriend.Name = "listFriend";
            this.listFriend.OwnerDraw = true;
            this.listFriend.ShowItemToolTips = true;
            this.listFriend.Size = new System.Drawing.Size(513, 172);
            this.listFriend.TabIndex = 1;
            this.listFriend.UseCompatibleStateImageBehavior = false;
            this.listFriend.View = System.Windows.Forms.View.Details;
            this.listFriend.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listMouseDblClick);
            this.listFriend.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listMouseClick);
            this.listFriend.SelectedIndexChanged += new System.EventHandler(this.listSelectIndexChange);
            this.listFriend.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listMouseMove);
            this.listFriend.MouseLeave += new System.EventHandler(this.listMouseLeave);
            // 
            // friendColumnUser
            // 
            this.friendColumnUser.Text = "user";
            this.friendColumnUser.Width = 80;
            // 
            // friendColumnTime
            // 
            this.friendColumnTime.Text = "time";
            // 
            // friendColumnMessage
            // 
            this.friendColumnMessage.Text = "message";
            this.friendColumnMessage.Width = 1000;
            // 
            // Public
            // 
            this.Public.Controls.Add(this.listPublic);
            this.Public.Location = new System.Drawing.Point(4, 21);
            this.Public.Name = "Public";
            this.Public.Size = new System.Drawing.Size(513, 172);
            this.Public.TabIndex = 0;
            this.Public.Text = "Public";
            this.Public.UseVisualStyleBackColor = true;
            // 
            // listPublic
            // 
            this.listPublic.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.publicColumnUser,
            this.publicColumnTime,
            this.publicColumnmessage});
            this.listPublic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listPublic.FullRowSelect = true;
            this.listPublic.GridLines = true;
            this.listPublic.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listPublic.HideSelection = false;
            this.listPublic.Location = new System.Drawing.Point(0, 0);
            this.listPublic.Name = "listPublic";
            this.listPublic.OwnerDraw = true;
            this.listPublic.ShowItemToolTips = true;
            this.listPublic.Size = new System.Drawing.Size(513, 172);
            this.listPublic.TabIndex = 0;
            this.listPublic.UseCompatibleStateImageBehavior = false;
            this.listPublic.View = System.Windows.Forms.View.Details;
            this.listPublic.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listMouseDblClick);
            this.listPublic.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listMouseClick);
            this.listPublic.SelectedIndexChanged += new System.EventHandler(this.listSelectIndexChange);
            this.listPublic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listMouseMove);
            this.listPublic.MouseLeave += new System.EventHandler(this.listMouseLeave);
            // 
            // publicColumnUser
            // 
            this.publicColumnUser.Text = "user";
            this.publicColumnUser.Width = 80;
            // 
            // publicColumnTime
            // 
            this.publicColumnTime.Text = "time";
            // 
            // publicColumnmessage
            // 
            this.publicColumnmessage.Text = "message";
            this.publicColumnmessage.Width = 1000;
            // 
            // TabMain
            // 
            this.TabMain.Controls.Add(this.Public);
            this.TabMain.Controls.Add(this.Friend);
            this.TabMain.Controls.Add(this.Replies);
            this.TabMain.Controls.Add(this.User);
            this.TabMain.Controls.Add(this.Channel);
            this.TabMain.Controls.Add(this.FriendList);
            this.TabMain.Controls.Add(this.FollowersList);
            this.TabMain.Controls.Add(this.ChannelsList);
            this.TabMain.Controls.Add(this.TODO);
            this.TabMain.Location = new System.Drawing.Point(2, 1);
            this.TabMain.Margin = new System.Windows.Forms.Padding(0);
            this.TabMain.Name = "TabMain";
            this.TabMain.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TabMain.SelectedIndex = 0;
            this.TabMain.Size = new System.Drawing.Size(521, 197);
            this.TabMain.TabIndex = 29;
            this.TabMain.SelectedIndexChanged += new System.EventHandler(this.tabMain_SelectedIndexChanged);
            // 
            // Replies
            // 
            this.Replies.Controls.Add(this.listReplies);
            this.Replies.Location = new System.Drawing.Point(4, 21);
            this.Replies.Name = "Replies";
            this.Replies.Size = new System.Drawing.Size(513, 172);
            this.Replies.TabIndex = 7;
            this.Replies.Text = "Replies";
            this.Replies.UseVisualStyleBackColor = true;
            // 
            // listReplies
            // 
            this.listReplies.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.listReplies.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listReplies.FullRowSelect = true;
            this.listReplies.GridLines = true;
            this.listReplies.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listReplies.HideSelection = false;
            this.listReplies.Location = new System.Drawing.Point(0, 0);
            this.listReplies.Name = "listReplies";
            this.listReplies.OwnerDraw = true;
            this.listReplies.ShowItemToolTips = true;
            this.listReplies.Size = new System.Drawing.Size(513, 172);
            this.listReplies.TabIndex = 1;
            this.listReplies.UseCompatibleStateImageBehavior = false;
            this.listReplies.View = System.Windows.Forms.View.Details;
            this.listReplies.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listMouseDblClick);
            this.listReplies.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listMouseClick);
            this.listReplies.SelectedIndexChanged += new System.EventHandler(this.listSelectIndexChange);
            this.listReplies.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listMouseMove);
            this.listReplies.MouseLeave += new System.EventHandler(this.listMouseLeave);
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "user";
            this.columnHeader6.Width = 80;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "time";
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "message";
            this.columnHeader8.Width = 1000;
            // 
            // User
            // 
            this.User.Controls.Add(this.listUser);
            this.User.Location = new System.Drawing.Point(4, 21);
            this.User.Name = "User";
            this.User.Size = new System.Drawing.Size(513, 172);
            this.User.TabIndex = 8;
            this.User.Text = "User";
            this.User.UseVisualStyleBackColor = true;
            // 
            // listUser
            // 
            this.listUser.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14});
            this.listUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listUser.FullRowSelect = true;
            this.listUser.GridLines = true;
            this.listUser.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listUser.HideSelection = false;
            this.listUser.Location = new System.Drawing.Point(0, 0);
            this.listUser.Name = "listUser";
            this.listUser.OwnerDraw = true;
            this.listUser.ShowItemToolTips = true;
            this.listUser.Size = new System.Drawing.Size(513, 172);
            this.listUser.TabIndex = 2;
            this.listUser.UseCompatibleStateImageBehavior = false;
            this.listUser.View = System.Windows.Forms.View.Details;
            this.listUser.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listMouseDblClick);
            this.listUser.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listMouseClick);
            this.listUser.SelectedIndexChanged += new System.EventHandler(this.listSelectIndexChange);
            this.listUser.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listMouseMove);
            this.listUser.MouseLeave += new System.EventHandler(this.listMouseLeave);
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "user";
            this.columnHeader12.Width = 80;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "time";
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "message";
            this.columnHeader14.Width = 1000;
            // 
            // Channel
            // 
            this.Channel.Controls.Add(this.listChannel);
            this.Channel.Location = new System.Drawing.Point(4, 21);
            this.Channel.Name = "Channel";
            this.Channel.Size = new System.Drawing.Size(513, 172);
            this.Channel.TabIndex = 5;
            this.Channel.Text = "Channel";
            this.Channel.UseVisualStyleBackColor = true;
            // 
            // listChannel
            // 
            this.listChannel.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listChannel.FullRowSelect = true;
            this.listChannel.GridLines = true;
            this.listChannel.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listChannel.HideSelection = false;
            this.listChannel.Location = new System.Drawing.Point(0, 0);
            this.listChannel.Name = "listChannel";
            this.listChannel.OwnerDraw = true;
            this.listChannel.ShowItemToolTips = true;
            this.listChannel.Size = new System.Drawing.Size(513, 172);
            this.listChannel.TabIndex = 2;
            this.listChannel.UseCompatibleStateImageBehavior = false;
            this.listChannel.View = System.Windows.Forms.View.Details;
            this.listChannel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listMouseClick);
            this.listChannel.SelectedIndexChanged += new System.EventHandler(this.listSelectIndexChange);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "user";
            this.columnHeader1.Width = 80;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "time";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "message";
            this.columnHeader3.Width = 1000;
            // 
            // ChannelsList
            // 
            this.ChannelsList.Controls.Add(this.listChannelList);
            this.ChannelsList.Location = new System.Drawing.Point(4, 21);
            this.ChannelsList.Name = "ChannelsList";
            this.ChannelsList.Size = new System.Drawing.Size(513, 172);
            this.ChannelsList.TabIndex = 4;
            this.ChannelsList.Text = "Channels";
            this.ChannelsList.UseVisualStyleBackColor = true;
            // 
            // listChannelList
            // 
            this.listChannelList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listChannelList.Location = new System.Drawing.Point(0, 0);
            this.listChannelList.Name = "listChannelList";
            this.listChannelList.Size = new System.Drawing.Size(513, 172);
            this.listChannelList.TabIndex = 2;
            this.listChannelList.TileSize = new System.Drawing.Size(96, 96);
            this.listChannelList.UseCompatibleStateImageBehavior = false;
            this.listChannelList.View = System.Windows.Forms.View.Tile;
            this.listChannelList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.channelMouseDblClick);
            // 
            // TODO
            // 
            this.TODO.Controls.Add(this.listTodo);
            this.TODO.Location = new System.Drawing.Point(4, 21);
            this.TODO.Name = "TODO";
            this.TODO.Size = new System.Drawing.Size(513, 172);
            this.TODO.TabIndex = 6;
            this.TODO.Text = "TODO";
            this.TODO.UseVisualStyleBackColor = true;
            // 
            // listTodo
            // 
            this.listTodo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5});
            this.listTodo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listTodo.FullRowSelect = true;
            this.listTodo.GridLines = true;
            this.listTodo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listTodo.HideSelection = false;
            this.listTodo.Location = new System.Drawing.Point(0, 0);
            this.listTodo.Name = "listTodo";
            this.listTodo.ShowItemToolTips = true;
            this.listTodo.Size = new System.Drawing.Size(513, 172);
            this.listTodo.TabIndex = 1;
            this.listTodo.UseCompatibleStateImageBehavior = false;
            this.listTodo.View = System.Windows.Forms.View.Details;
            this.listTodo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listMouseClick);
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "state";
            this.columnHeader4.Width = 50;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "TODO";
            this.columnHeader5.Width = 1000;
            // 
            // cmnuWassrUser
            // 
            this.cmnuWassrUser.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCreateFriendshipUser,
            this.tsmiDeleteFriendshipUser,
            this.toolStripSeparator3,
            this.ﾕｰｻﾞｰTLToolStripMenuItem});
            this.cmnuWassrUser.Name = "cmnuWassr";
            this.cmnuWassrUser.Size = new System.Drawing.Size(118, 76);
            // 
            // tsmiCreateFriendshipUser
            // 
            this.tsmiCreateFriendshipUser.Name = "tsmiCreateFriendshipUser";
            this.tsmiCreateFriendshipUser.Size = new System.Drawing.Size(117, 22);
            this.tsmiCreateFriendshipUser.Text = "ﾌﾚﾝﾄﾞ";
            this.tsmiCreateFriendshipUser.Click += new System.EventHandler(this.createFriendship);
            // 
            // tsmiDeleteFriendshipUser
            // 
            this.tsmiDeleteFriendshipUser.Name = "tsmiDeleteFriendshipUser";
            this.tsmiDeleteFriendshipUser.Size = new System.Drawing.Size(117, 22);
            this.tsmiDeleteFriendshipUser.Text = "ﾌﾚﾝﾄﾞﾔﾒ";
            this.tsmiDeleteFriendshipUser.Click += new System.EventHandler(this.deleteFriendship);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(114, 6);
            // 
            // ﾕｰｻﾞｰTLToolStripMenuItem
            // 
            this.ﾕｰｻﾞｰTLToolStripMenuItem.Name = "ﾕｰｻﾞｰTLToolStripMenuItem";
            this.ﾕｰｻﾞｰTLToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.ﾕｰｻﾞｰTLToolStripMenuItem.Text = "ﾕｰｻﾞｰTL";
            this.ﾕｰｻﾞｰTLToolStripMenuItem.Click += new System.EventHandler(this.showFriendTimeline);
            // 
            // imglistChannelIcon
            // 
            this.imglistChannelIcon.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imglistChannelIcon.ImageSize = new System.Drawing.Size(64, 64);
            this.imglistChannelIcon.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // timerOtherUpdate
            // 
            this.timerOtherUpdate.Interval = 300000;
            this.timerOtherUpdate.Tick += new System.EventHandler(this.OnTickOtherUpdate);
            // 
            // notifyIcon
            // 
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "腐った上に隠れてやがる！";
            this.notifyIcon.Visible = true;
            this.notifyIcon.DoubleClick += new System.EventHandler(this.notifyIcon_DoubleClick);
            // 
            // imglistAppIcon
            // 
            this.imglistAppIcon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglistAppIcon.ImageStream")));
            this.imglistAppIcon.TransparentColor = System.Drawing.Color.Transparent;
            this.imglistAppIcon.Images.SetKeyName(0, "photo");
            this.imglistAppIcon.Images.SetKeyName(1, "key");
            // 
            // imglistDefaultPictgram
            // 
            this.imglistDefaultPictgram.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglistDefaultPictgram.ImageStream")));
            this.imglistDefaultPictgram.TransparentColor = System.Drawing.Color.Transparent;
            this.imglistDefaultPictgram.Images.SetKeyName(0, "E757.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(1, "E6A0.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(2, "E6A1.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(3, "E6A2.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(4, "E6A3.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(5, "E6A4.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(6, "E6A5.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(7, "E6AC.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(8, "E6AD.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(9, "E6CE.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(10, "E6CF.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(11, "E6D0.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(12, "E6D1.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(13, "E6D2.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(14, "E6D3.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(15, "E6D4.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(16, "E6D5.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(17, "E6D6.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(18, "E6D7.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(19, "E6D8.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(20, "E6D9.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(21, "E6DA.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(22, "E6DB.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(23, "E6DC.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(24, "E6DD.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(25, "E6DE.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(26, "E6DF.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(27, "E6E0.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(28, "E6E1.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(29, "E6E2.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(30, "E6E3.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(31, "E6E4.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(32, "E6E5.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(33, "E6E6.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(34, "E6E7.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(35, "E6E8.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(36, "E6E9.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(37, "E6EA.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(38, "E6EB.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(39, "E6EC.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(40, "E6ED.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(41, "E6EE.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(42, "E6EF.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(43, "E6F0.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(44, "E6F1.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(45, "E6F2.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(46, "E6F3.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(47, "E6F4.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(48, "E6F5.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(49, "E6F6.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(50, "E6F7.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(51, "E6F8.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(52, "E6F9.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(53, "E6FA.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(54, "E6FB.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(55, "E6FC.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(56, "E6FD.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(57, "E6FE.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(58, "E6FF.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(59, "E63E.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(60, "E63F.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(61, "E64A.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(62, "E64B.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(63, "E64C.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(64, "E64D.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(65, "E64E.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(66, "E64F.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(67, "E65A.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(68, "E65B.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(69, "E65C.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(70, "E65D.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(71, "E65E.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(72, "E65F.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(73, "E66A.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(74, "E66B.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(75, "E66C.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(76, "E66D.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(77, "E66E.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(78, "E66F.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(79, "E67A.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(80, "E67B.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(81, "E67C.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(82, "E67D.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(83, "E67E.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(84, "E67F.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(85, "E68A.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(86, "E68B.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(87, "E68C.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(88, "E68D.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(89, "E68E.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(90, "E68F.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(91, "E69A.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(92, "E69B.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(93, "E69C.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(94, "E69D.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(95, "E69E.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(96, "E69F.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(97, "E70A.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(98, "E70B.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(99, "E71C.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(100, "E71D.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(101, "E71E.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(102, "E71F.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(103, "E72A.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(104, "E72B.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(105, "E72C.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(106, "E72D.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(107, "E72E.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(108, "E72F.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(109, "E73A.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(110, "E73B.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(111, "E73C.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(112, "E73D.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(113, "E73E.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(114, "E73F.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(115, "E74A.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(116, "E74B.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(117, "E74C.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(118, "E74D.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(119, "E74E.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(120, "E74F.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(121, "E640.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(122, "E641.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(123, "E642.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(124, "E643.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(125, "E644.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(126, "E645.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(127, "E646.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(128, "E647.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(129, "E648.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(130, "E649.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(131, "E650.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(132, "E651.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(133, "E652.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(134, "E653.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(135, "E654.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(136, "E655.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(137, "E656.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(138, "E657.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(139, "E658.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(140, "E659.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(141, "E660.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(142, "E661.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(143, "E662.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(144, "E663.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(145, "E664.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(146, "E665.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(147, "E666.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(148, "E667.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(149, "E668.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(150, "E669.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(151, "E670.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(152, "E671.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(153, "E672.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(154, "E673.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(155, "E674.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(156, "E675.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(157, "E676.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(158, "E677.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(159, "E678.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(160, "E679.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(161, "E680.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(162, "E681.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(163, "E682.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(164, "E683.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(165, "E684.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(166, "E685.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(167, "E686.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(168, "E687.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(169, "E688.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(170, "E689.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(171, "E690.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(172, "E691.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(173, "E692.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(174, "E693.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(175, "E694.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(176, "E695.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(177, "E696.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(178, "E697.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(179, "E698.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(180, "E699.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(181, "E700.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(182, "E701.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(183, "E702.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(184, "E703.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(185, "E704.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(186, "E705.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(187, "E706.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(188, "E707.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(189, "E708.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(190, "E709.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(191, "E720.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(192, "E721.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(193, "E722.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(194, "E723.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(195, "E724.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(196, "E725.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(197, "E726.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(198, "E727.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(199, "E728.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(200, "E729.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(201, "E730.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(202, "E731.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(203, "E732.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(204, "E733.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(205, "E734.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(206, "E735.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(207, "E736.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(208, "E737.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(209, "E738.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(210, "E739.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(211, "E740.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(212, "E741.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(213, "E742.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(214, "E743.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(215, "E744.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(216, "E745.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(217, "E746.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(218, "E747.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(219, "E748.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(220, "E749.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(221, "E750.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(222, "E751.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(223, "E752.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(224, "E753.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(225, "E754.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(226, "E755.gif");
            this.imglistDefaultPictgram.Images.SetKeyName(227, "E756.gif");
            // 
            // columnHeader9
            // 
            this.columnHeader9.DisplayIndex = 0;
            this.columnHeader9.Text = "user";
            this.columnHeader9.Width = 80;
            // 
            // columnHeader10
            // 
            this.columnHeader10.DisplayIndex = 1;
            this.columnHeader10.Text = "time";
            // 
            // columnHeader11
            // 
            this.columnHeader11.DisplayIndex = 2;
            this.columnHeader11.Text = "message";
            this.columnHeader11.Width = 1000;
            // 
            // cmnuWassrChannel
            // 
            this.cmnuWassrChannel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ｲｲﾈToolStripMenuItem,
            this.toolStripSeparator4});
            this.cmnuWassrChannel.Name = "cmnuWassr";
            this.cmnuWassrChannel.Size = new System.Drawing.Size(94, 32);
            // 
            // ｲｲﾈToolStripMenuItem
            // 
            this.ｲｲﾈToolStripMenuItem.Name = "ｲｲﾈToolStripMenuItem";
            this.ｲｲﾈToolStripMenuItem.Size = new System.Drawing.Size(93, 22);
            this.ｲｲﾈToolStripMenuItem.Text = "ｲｲﾈ";
            this.ｲｲﾈToolStripMenuItem.Click += new System.EventHandler(this.createFavoriteChannel);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(90, 6);
            // 
            // MainForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.ClientSize = new System.Drawing.Size(527, 306);
            this.Controls.Add(this.panelMsg);
            this.Controls.Add(this.TabMain);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.ClientSizeChanged += new System.EventHandler(this.MainForm_ClientSizeChanged);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_Closing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.cmnuToDo.ResumeLayout(false);
            this.cmnuWassrMessage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureUser)).EndInit();
            this.panelMsg.ResumeLayout(false);
            this.panelMsg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureNob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userName)).EndInit();
            this.FollowersList.ResumeLayout(false);
            this.FriendList.ResumeLayout(false);
            this.Friend.ResumeLayout(false);
            this.Public.ResumeLayout(false);
            this.TabMain.ResumeLayout(false);
            this.Replies.ResumeLayout(false);
            this.User.ResumeLayout(false);
            this.Channel.ResumeLayout(false);
            this.ChannelsList.ResumeLayout(false);
            this.TODO.ResumeLayout(false);
            this.cmnuWassrUser.ResumeLayout(false);
            this.cmnuWassrChannel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        private static void Main() 
        {
            // Runs the message loop until this form closes; the STAThread attribute is needed
            // because Windows Forms and the WebBrowser control require a single-threaded
            // apartment.
            Application.Run(new MainForm());
        }

        /// <summary>
        /// フォームのロード時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Load(object sender, System.EventArgs e)
        {
            // 未取得イメージ用のダミーイメージを取っておく
            dummyImage_ = pictureUser.Image ;
            // タスクトレイを非表示
            notifyIcon.Visible = false;
            // タイトルバーにWASSRアプリ名を表示
            this.Text = WassrCore.getApiSourceName();
            // これで全体の画面を表示する
            this.Show();

            // 起動したディレクトリ内にセッティングファイルを置く
            String path = Application.ExecutablePath;
            // 起動中のexeのディレクトリを取得
            String dir = System.IO.Path.GetDirectoryName(path);
            // 設定ファイル（xml）のフルパスを作り直す・・面倒だ（´・ω・`）
            dir += "\\" + "setting.xml";

            // XMLファイルマネージャインスタンス化だす
            xml_ = new Utility.SettingXMLManager();
            // When the settings cannot be read, for example on a first start, the user is asked
            // for credentials and the file is written so later starts skip the dialog.
            if (xml_.read(dir) == false)
            {
                // 読み込めず・・

                // ユーザＩＤとパスワードの取得（タグは全部キャメル）
                LoginForm login = new LoginForm();
                // The main window is already shown, so the dialog opens over it; ShowDialog blocks
                // until the dialog closes, so the getters below read what was entered.
                login.Owner = this;
                login.ShowDialog();
                xml_.UserId = login.getUserID();
                xml_.UserPassword = login.getUserPassword();
                
                // せっかく設定したんで、忘れないようにXMLに書き込み直す
                xml_.write(dir);
                
            }

            // WASSRコアインスタンス化
            core_ = new WassrCore(xml_.UserId, xml_.UserPassword);

            // 色設定とイメージインデックスリスト
            colorset_ = new UIColorSet();
            imglistSmallIconIndex = new List<int>();
            imglistLargeIconIndex = new List<int>();
            imglistChannelIconIndex = new List<int>();

            // イメージとピクトワードのマネージャ
            imageManeger_ = new ImageManager(ref core_, dummyImage_);
            // Both managers are passed on to every list manager below, so they must exist before
            // those are built.
            pictwordManager_ = new PictgramManager(ref core_);
            // ピクトワードのアイコン込み？
            for (int i = 0; i < imglistDefaultPictgram.Images.Count ; i++)
            {
                // 7Fなど16進コードの組み合わせ文字列になっている。
                Image img = imglistDefaultPictgram.Images[i];
                
                // この拡張子を取った時の部分が16進数コードであることからそれを文字に変換
                String charstr = Path.GetFileNameWithoutExtension(imglistDefaultPictgram.Images.Keys[i]);
                // The image key without its extension is read as a hexadecimal character code. For
                // example, a key "ABCD.gif" gives "ABCD", Convert.ToInt32 with base 16 yields
                // 43981, and the cast makes that Char. A key that is not valid hex throws here and
                // stops the load.
                Char c = (Char)Convert.ToInt32(charstr, 16);
                
                // タグのURLに外部URLを放り込む（メインに関係ないなぁ）
                img.Tag = core_.createPictUrl(c);
                // マネージャにイメージ登録
                pictwordManager_.setIcon(img, c);
            }


            // ここから以下はイベント処理・・の部類

            // レスポンス表示用フォーム
            responceForm_ = new MessageDispForm(ref core_, ref pictwordManager_);
            // 開き次第親フォームに張り付くように属性付加
            this.AddOwnedForm(responceForm_);
            // ハンドラ？が無いのでとりあえず開く
            responceForm_.Show();
            // しかし見せない
            responceForm_.Visible = false;
            
            // アイコン表示用窓
            iconForm_ = new IconDispForm(ref pictwordManager_);
            // 開き次第親フォームに張り付くように属性付加
            this.AddOwnedForm(iconForm_);
            
            // 座標移動を自由にする属性付加
            iconForm_.StartPosition = FormStartPosition.Manual;
            // ハンドラ？が無いのでとりあえず開く
            iconForm_.Show();
            // しかし見せない
            iconForm_.Visible = false;
            
            // 歯車アイコンに回転処理つける
            pictgramNob_ = new NobControl(ref pictureNob,
                pictwordManager_.getSize(), 
                new voidDelegate(nobRotateStart),
                new voidDelegate(nobRotate),
                new voidDelegate(nobRotateEnd));

            // 各リストのアップデート処理をタブとくっつける
            ltPublic_ = new ListTimeLine(ref core_, ref imageManeger_, ref pictwordManager_,
                ref listPublic, ref imglistAppIcon,ref imglistSmallIcon, ref imglistSmallIconIndex,
                core_.updatePublicTimeline, TabMain.TabPages[TabMain.TabPages.IndexOf(Public)],
                kPublicTimeLineTagTitle,
				ref colorset_);

            // Each timeline manager gets its ListView, the shared icon lists, the WassrCore method
            // that fetches its data, its tab page and a title; Public, Friend and Replies differ
            // only in those arguments.
            ltFriends_ = new ListTimeLine(ref core_, ref imageManeger_, ref pictwordManager_,
                ref listFriend, ref imglistAppIcon, ref imglistSmallIcon, ref imglistSmallIconIndex,
                core_.updateMyFriendTimeLine, TabMain.TabPages[TabMain.TabPages.IndexOf(Friend)],
                kFriendsTimeLineTagTitle,
				ref colorset_);
            
            ltReplies_ = new ListTimeLine(ref core_, ref imageManeger_, ref pictwordManager_,
                ref listReplies, ref imglistAppIcon, ref imglistSmallIcon, ref imglistSmallIconIndex,
                core_.updateReplies, TabMain.TabPages[TabMain.TabPages.IndexOf(Replies)],
                kRepliesTagTitle,
                ref colorset_);

            // The user and channel timelines take no fetch method; they show whatever target
            // setUser or setChannel gave them last.
            ltUser_ = new ListTimeLineUser(ref core_, ref imageManeger_, ref pictwordManager_,
                ref listUser, ref imglistAppIcon, ref imglistSmallIcon, ref imglistSmallIconIndex,
                TabMain.TabPages[TabMain.TabPages.IndexOf(User)],
                kUserTagTitle,
                ref colorset_);
            
            lctChannelTL_ = new ListTimeLineChannel(ref core_, ref imageManeger_, ref pictwordManager_,
                ref listChannel, ref imglistSmallIcon, ref imglistSmallIconIndex,
                TabMain.TabPages[TabMain.TabPages.IndexOf(Channel)],
                kChannelTimeLineTagTitle,
				ref colorset_);

            // Friends and followers use the 64×64 imglistLargeIcon in tile views, unlike the 16×16
            // small icons of the timelines.
            luFriends_ = new ListUser(ref core_, ref imageManeger_,
                ref listFriendList, ref imglistLargeIcon, ref imglistLargeIconIndex,
                core_.updateFriendList, TabMain.TabPages[TabMain.TabPages.IndexOf(FriendList)],
                kFriendsListTagTitle,
                ref colorset_);
            
            luFollowers_ = new ListUser(ref core_, ref imageManeger_,
                ref listFollowersList, ref imglistLargeIcon, ref imglistLargeIconIndex,
                core_.updateFollowersList, TabMain.TabPages[TabMain.TabPages.IndexOf(FollowersList)],
                kFollowersListTagTitle,
                ref colorset_);

            lcChannels_ = new ListChannel(ref core_, ref imageManeger_,
                ref listChannelList, ref imglistChannelIcon, ref imglistChannelIconIndex,
                core_.updateMyChannelList, TabMain.TabPages[TabMain.TabPages.IndexOf(ChannelsList)],
                kChannelsListTagTitle,
                ref colorset_);

            lTodos_ = new ListTodo(ref core_, ref imageManeger_, 
                ref listTodo, ref imglistChannelIcon, ref imglistChannelIconIndex,
                core_.updateTodoListAllPage, TabMain.TabPages[TabMain.TabPages.IndexOf(TODO)],
                kTodoTagTitle,
                ref colorset_);

            // リストビューとコンテキストメニューを紐付け
            List2MenuMap_ = new Hashtable();
            // Keyed by the ListView object itself, which listMouseClick looks up as sender; every
            // list wired to listMouseClick in InitializeComponent has an entry here.
            List2MenuMap_.Add(listPublic, cmnuWassrMessage);
            List2MenuMap_.Add(listFriend, cmnuWassrMessage);
            List2MenuMap_.Add(listReplies, cmnuWassrMessage);
            List2MenuMap_.Add(listUser, cmnuWassrMessage);

            // The friend and follower tiles get the friendship menu, whose handlers read a
            // ListTag.
            List2MenuMap_.Add(listFriendList, cmnuWassrUser);
            List2MenuMap_.Add(listFollowersList, cmnuWassrUser);

            // The channel timeline gets a menu with only the channel favorite action.
            List2MenuMap_.Add(listChannel, cmnuWassrChannel);
            
            List2MenuMap_.Add(listTodo, cmnuToDo);

            // 各ﾀｲﾑﾗｲﾝと各リストを更新設定
            ltPublic_.update();
            // This is the initial fill. The user and channel timelines are left out because no
            // target has been chosen yet.
            ltFriends_.update();
            ltReplies_.update();

            luFriends_.update();
            luFollowers_.update();

            lcChannels_.update();
            lTodos_.update();

            // 分単位で行う更新処理とキャッシュの表示更新処理用のｲﾍﾞﾝﾄがタイマーにﾊﾝﾄﾞﾙ登録されてるので
            // それを有効にするためスタート
            timerUpdate.Start();
            // timerUpdate fires every 60000 ms (one minute) for the timelines, and
            // timerOtherUpdate every 300000 ms (five minutes) for the friend, follower and channel
            // lists. Both are Windows Forms timers, so their ticks run on the UI thread.
            timerOtherUpdate.Start();

            // Mono scales the form after its first layout: lay it out again.
            MainForm_Resize(this, e);
        }
        /// <summary>
        /// Velbelix終了ごにょごにょ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
        }
        /// <summary>
        /// チャンネルタイムライン更新くん
        /// </summary>
        /// <param name="tag">操作するメッセージが入ったタグ</param>
        private void updateChannelTimeLine(ChannelListTag tag)
        {
            // 選択したタグが特定できているのでごにょごにょ
            lctChannelTL_.setChannel(tag);
            // setChannel must come before update, otherwise update would fetch the previously set
            // channel again.
            lctChannelTL_.update();
        }
        /// <summary>
        /// ユーザーTL描きくんﾌﾞｰﾝ
        /// </summary>
        /// <param name="user_id">ユーザID</param>
        private void updateUserTimeLine(String user_id)
        {
            // Same order as for channels: set the target first, then fetch.
            ltUser_.setUser(user_id);
            ltUser_.update();
        }
        /// <summary>
        /// メッセージ送信くんﾄﾞｰﾝ
        /// </summary>
        /// <param name="sender">ｺﾝﾄﾛｰﾙ</param>
        /// <param name="e">ｲﾍﾞﾝﾄ</param>
        private void btnSendMessage_Click(object sender, System.EventArgs e)
        {
            // メッセージ
            sendMessage();
        }

        /// <summary>
        /// メッセージ送信ﾃﾞｰﾝ
        /// </summary>
        private void sendMessage()
        {
            // One to 254 characters are posted. An empty box only refreshes the timelines. Text of
            // 255 or more characters does nothing at all and stays in the box.
            String updateMsg = textMessage.Text;
            
            // 空でなく255文字未満なら送信
            if (updateMsg.Length != 0 && updateMsg.Length < 255)
            {
                // ガーッ！
                textMessage.Text = "";
                // 連射ダメ＼(￣ー￣●)／
                textMessage.Enabled = false;
                // せつないのでクリック時に明示的に描き換える要求をする
                textMessage.Update();

                if (this.btnMsgType.Text == "#channel")
                {
                    // チャンネルに書く
                    core_.updateChannelMessage(updateMsg, this.channelTag_.id_);
                    // レスポンス待ち
                    System.Threading.Thread.Sleep(300);
                    // 表示更新
                    updateChannelTimeLine(this.channelTag_);
                }
                else if (this.btnMsgType.Text == kTodoTagTitle)
                {
                    // TODO
                    core_.addTodo(updateMsg);
                    // レスポンス待ち
                    System.Threading.Thread.Sleep(300);
                    // 各リストの描き直し
                    lTodos_.update();
                }
				else
                {
                    // 通常メッセージ
                    core_.updateStatus(updateMsg, this.rid_);
                    // メッセージ終わったら戻しておく
                    messageTypeClear();
                    // レスポンス待ち
                    System.Threading.Thread.Sleep(300);
                    // 表示更新
                    ltPublic_.update();
                    // Only the Public and Friend timelines are reloaded after a normal post; the
                    // others wait for the next timer tick. Each branch sleeps 300 ms on the UI
                    // thread before reloading, so the window does not respond during that pause.
                    ltFriends_.update();
                }

                // 残り文字の描き直し
                btnSendMessage.Text = textMessage.Text.Length.ToString();
                // これもクリック時に明示的に描き換える要求にする
                btnSendMessage.Update();
                // 連射ｵｯｹー
                textMessage.Enabled = true;
                // 書き込んだことを明記して書き換える要求
                textMessage.Update();
            }
            else if (updateMsg.Length == 0)
            {
                // 空なら更新だけ
                updateTimeLines();
            }
        }

        /// <summary>
        /// 更新タイマー割り込みくん(´・ω・`)
        /// </summary>
        /// <param name="sender">ｺﾝﾄﾛｰﾙ</param>
        /// <param name="e">ｲﾍﾞﾝﾄ</param>
        private void OnTickUpdate(object sender, System.EventArgs e)
        {
            // 更新
            updateTimeLines();
        }
        /// <summary>
        /// 更新タイマー割り込みくん(´・ω・`)
        /// </summary>
        /// <param name="sender">ｺﾝﾄﾛｰﾙ</param>
        /// <param name="e">ｲﾍﾞﾝﾄ</param>
        private void OnTickOtherUpdate(object sender, System.EventArgs e)
        {
            // 更新
            updateLists();
        }

        /// <summary>
        /// 登録しているｿｽを更新するよ
        /// </summary>
        private void updateTimeLines()
        {
            // Reloads all five timelines; the user and channel timelines refetch their last chosen
            // target. This runs on the one-minute timer and when an empty message is sent.
            ltPublic_.update();
            ltFriends_.update();
            ltReplies_.update();
            ltUser_.update();
            lctChannelTL_.update();

        }
        
        /// <summary>
        /// 他のリストを更新するよ
        /// </summary>
        private void updateLists()
        {
            luFriends_.update();
            luFollowers_.update();
            lcChannels_.update();
        }
        
        /// <summary>
        /// リストビューらを右キー押下時処理
        /// </summary>
        /// <param name="sender">ｺﾝﾄﾛｰﾙ</param>
        /// <param name="e">ｲﾍﾞﾝﾄ</param>
        private void listMouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // リストビューくん
            ListView lv = (ListView)sender;
            // 選択されているｱｲﾃﾑ復帰くん
            ListView.SelectedListViewItemCollection collection = lv.SelectedItems;
            
            // 右ボタン押下と各チェックが通ったら
            if (e.Button.Equals(MouseButtons.Right) && (collection.Count == 1)) 
            {
                // メニューくんとタグの判定くん
                ContextMenuStrip cm = (ContextMenuStrip)List2MenuMap_[sender];
                // The row's tag travels on the menu's Tag, and every menu handler reads it back
                // through GetCurrentParent().Tag, so it must be set before Show. Requiring exactly
                // one selected item keeps that tag unambiguous.
                cm.Tag = collection[0].Tag; 
                cm.Show(lv, e.Location);
            }
        }
        /// <summary>
        /// リストビューのアレ（汗
        /// </summary>
        /// <param name="sender">ｺﾝﾄﾛｰﾙ</param>
        /// <param name="e">ｲﾍﾞﾝﾄ</param>
        private void listMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Wired only to the Public, Friend, Replies and User lists, whose item tags are
            // MessageListTag, which the cast below relies on.
            ListView lv = (ListView)sender;

            // 指定された場所にあるリストビューitemをくんが捜しに行きます・・・・ｾﾞｯ・・ｾﾞｯ
            ListViewItem lvi = lv.GetItemAt(e.X, e.Y);
            // When no row is under the pointer, the popup is hidden.
            if (lvi == null) {
                // めっけませんでした（つДｺﾞｼ
                this.responceForm_.Visible = false;
                return;
            }
            MessageListTag mlt = (MessageListTag)lvi.Tag;

            // 返信相手ﾀｸﾞかイメージのﾀｸﾞがあれば表示処理だす
            if ((mlt.reply_user_id_ != null) || (mlt.photo_url_ != null)) {
                // スクリーン座標に変換
                Point p = lv.PointToScreen(e.Location);
                // 処理の際になんかぴったりくっついてると嫌だからちょっとずらす(´・ω・`)
                p.Offset(18, 14);
                // The manual start position makes the Location set next take effect as given. The
                // popup's content is replaced only when the hovered message id differs from the
                // one it shows, so moving within one row just moves it.
                this.responceForm_.StartPosition = FormStartPosition.Manual;
                // ここに～に～、移動するよ
                this.responceForm_.Location = p;
                // 違うメッセージなら
                if (mlt.rid_ != responceForm_.getRid()) {
                    // 表示するタグを放り込む
                    this.responceForm_.setTagData(mlt);
                }
                // 最後まで移動出来たら表示くん出現くん
                this.responceForm_.Visible = true;
            } else {
                // 何も無かったから非表示にしようねくん
                this.responceForm_.Visible = false;
            }
        }
        /// <summary>
        /// マウスがリストビューから離れたときの処理
        /// </summary>
        /// <param name="sender">ｺﾝﾄﾛｰﾙ</param>
        /// <param name="e">ｲﾍﾞﾝﾄ</param>
        private void listMouseLeave(object sender, System.EventArgs e)
        {
            // もうさようならね（＞＿＜）
            this.responceForm_.Visible = false;
        }

        /// <summary>
        /// リストビューダブルクリック処理くんえすちゅ～くんﾗｲｵ～ﾝくん
        /// </summary>
        /// <param name="sender">ｺﾝﾄﾛｰﾙ</param>
        /// <param name="e">ｲﾍﾞﾝﾄ</param>
        private void listMouseDblClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Double-clicking the message column of a row with a photo opens the photo.
            // Double-clicking anywhere else on a row enters reply mode for that message.
            ListView lv = (ListView)sender;

            // 指定された場所にあるリストビューitemをくんが（ｒｙ
            ListViewItem lvi = lv.GetItemAt(e.X, e.Y);

            if (lvi != null)
            {
                MessageListTag mlt = (MessageListTag)lvi.Tag;
                // クリックされたサブアイテムの判定くん
                ListViewItem.ListViewSubItem lvsi = lvi.GetSubItemAt(e.X, e.Y);

                // Sub item 0 is the user, 1 the time and 2 the message, following the column order
                // set in InitializeComponent.
                int i = lvi.SubItems.IndexOf(lvsi);
                if ((i == 2) && (mlt.photo_url_ != null)) {
                    // 引数にURL与えると、既定の実行ファイルで開きます
                    Uri photoUri;
                    // Only an absolute http or https address is passed to Process.Start, which
                    // opens it with the default program. Anything else, such as a relative path or
                    // a file URI, is ignored.
                    if (Uri.TryCreate(mlt.photo_url_, UriKind.Absolute, out photoUri) &&
                        (photoUri.Scheme == Uri.UriSchemeHttp || photoUri.Scheme == Uri.UriSchemeHttps)) {
                        System.Diagnostics.Process.Start(photoUri.AbsoluteUri);
                    }
                } else {
                    // 返信先のメッセージIDを覚えておく
                    rid_ = mlt.rid_;
                    
                    // 返信モードの表示に切り替え
                    this.textMessage.BackColor = colorset_.wassr_res_color_;
                    // Reply mode lasts until messageTypeClear runs (on a send, a new selection or
                    // a click on this button) or the tab changes.
                    this.btnMsgType.Text = "Reply";
                }
            }
        }
        /// <summary>
        /// ユーザーリストビュー蛇足クリック処理（（＞＿＜）
        /// </summary>
        /// <param name="sender">ｺﾝﾄﾛｰﾙ</param>
        /// <param name="e">ｲﾍﾞﾝﾄ</param>
        private void userMouseDblClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }
        /// <summary>
        ///  チャンネルリストダブルクリック処理くん
        /// </summary>
        /// <param name="sender">ｺﾝﾄﾛｰﾙ</param>
        /// <param name="e">ｲﾍﾞﾝﾄ</param>
        private void channelMouseDblClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Uses the current selection instead of a hit test, and acts only when exactly one
            // channel is selected.
            ListView lv = (ListView)sender;
            ListView.SelectedListViewItemCollection collection = lv.SelectedItems;
            
            // 選択が1件ならそのチャンネルのタイムラインを表示
            if (collection.Count == 1) 
            {
                ChannelListTag tag = (ChannelListTag)collection[0].Tag;
                updateChannelTimeLine(tag);
                // Stored after the fetch. tabMain_SelectedIndexChanged needs a channel with a
                // non-empty id_ here before it enables "#channel" mode, and sendMessage posts to
                // channelTag_.id_. This handler does not switch tabs.
                channelTag_ = tag;
            }
        }
        /// <summary>
        /// リストビュー選択変更処理くん
        /// </summary>
        /// <param name="sender">ｺﾝﾄﾛｰﾙ</param>
        /// <param name="e">ｲﾍﾞﾝﾄ</param>
        private void listSelectIndexChange(object sender, System.EventArgs e)
        {
            // Works from FocusedItem; when it is null the handler ends without touching the panel.
            ListView lv = (ListView)sender;
            // フォーカスのあるアイテム
            ListViewItem item = lv.FocusedItem;
            if (item == null) {
                // 何もなければ終了
                return; 
            }
            // Compares exact types, so only MessageListTag and ChannelMessageListTag fill the
            // panel. Any other tag leaves msg null and imageIndex -1, so the placeholder image
            // appears and the browser keeps its last content.
            Type itemType = item.Tag.GetType();
            int imageIndex = -1;
            List<Object> msg = null;
            
			// 通常のメッセージ
            if (itemType == typeof(MessageListTag)) {
                MessageListTag tag = (MessageListTag)item.Tag;
                msg = tag.draw_msg_;
                userName.Tag = tag.draw_name_;
                // A negative index means the profile image is not cached yet; pictureUser.Tag is
                // updated only when it is cached.
                imageIndex = imageManeger_.checkTargetImageDownloadedUrl(tag.profile_image_url);
                if (imageIndex > -1) {
                    pictureUser.Tag = tag;
                }
			}
			// チャンネルのメッセージ
			else if (itemType == typeof(ChannelMessageListTag))
			{
				ChannelMessageListTag tag = (ChannelMessageListTag)item.Tag;
				msg = tag.draw_msg_;
				userName.Tag = tag.draw_name_;
				imageIndex = imageManeger_.checkTargetImageDownloadedUrl(tag.profile_image_url);
				if (imageIndex > -1)
				{
					pictureUser.Tag = tag;
				}
			}
            // 画像読み込みが終わってたら直ぐ表示出来るだでｲﾒｰｼﾞが無ければダミーで妥協ほどく
            Image img;
            if (imageIndex > -1)
            {
                img = imageManeger_.getImage(imageIndex);
            }
            else
            {
                img = dummyImage_;
            }
            // イメージ切り替える
            pictureUser.Image = img;
            // データが無ければブラウザは触らない
            if (msg != null) {
                // The message parts are turned into HTML for the embedded browser. The
                // messageTypeClear call after this cancels a pending reply whenever another row is
                // picked, except in "#channel" mode.
                messageBrowser.DocumentText = PictgramDraw.createHtmlString(msg);
            }
            
            // 選択が変わったなら書き込み予定のメッセージのスレを解除する必要がある
            messageTypeClear();
            
            //  再描画しろぉ
            userName.Refresh();
            // Refresh makes userName repaint through drawPictgram with the Tag set above.
            pictureUser.Refresh();
            textMessage.Update();
        }
        /// <summary>
        /// リサイズ処理くん
        /// </summary>
        /// <param name="sender">ｺﾝﾄﾛｰﾙ</param>
        /// <param name="e">ｲﾍﾞﾝﾄ</param>
        private void MainForm_Resize(object sender, System.EventArgs e) 
        {
            // The sender is always the form itself, including the direct call from MainForm_Load.
            Form f = (Form)sender;
            // The tab control fills the client height below its top, less the message panel and
            // the 3 px gap above it. For example, a 306 px client with a 99 px panel and the tabs
            // at 1 gives tabs 203 px high and the panel top at 207.
            TabMain.Height = f.ClientSize.Height - (panelMsg.Height + TabMain.Top + 3);
            // At the designer size the width is 527 − 2 = 525 px, and the panel below spans the
            // full client width.
            TabMain.Width = f.ClientSize.Width - TabMain.Left;
            panelMsg.Top = TabMain.Bottom + 3;
            panelMsg.Width = f.ClientSize.Width;
        }
        /// <summary>
        /// フレームのリサイズ処理くん
        /// </summary>
        /// <param name="sender">ｺﾝﾄﾛｰﾙ</param>
        /// <param name="e">ｲﾍﾞﾝﾄ</param>
        private void panelMsg_Resize(object sender, System.EventArgs e) 
        {
            // The text box gets what remains after the nob, the send button, the type button and
            // 25 px of gaps. At 521 px that is 521 − (20 + 47 + 64 + 25) = 365, so the send button
            // moves to 98 + 365 + 5 = 468. The browser spans the width minus the 64 px avatar and
            // 15 px, here 442.
            Panel p = (Panel)sender;
            textMessage.Width = p.ClientSize.Width - (pictureNob.Width + btnSendMessage.Width + btnMsgType.Width + 25);
            btnSendMessage.Left = textMessage.Right + 5;
            messageBrowser.Width = p.ClientSize.Width - (pictureUser.Width + 15);
        }
        /// <summary>
        /// テキストメッセージのキー入力処理くん（Enterで送信、それ以外は文字数更新）
        /// </summary>
        /// <param name="sender">ｺﾝﾄﾛｰﾙ</param>
        /// <param name="e">ｲﾍﾞﾝﾄ</param>
        private void textMessage_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // "\x0D" is the carriage return sent for Enter, which sends the message instead of
            // updating the counter; e.Handled is never set.
            if (e.KeyChar.ToString() == "\x0D") {
                sendMessage();
            } else {
                // KeyPress comes before the character is in the box: count once it is there.
                BeginInvoke(new MethodInvoker(delegate {
                    btnSendMessage.Text = textMessage.Text.Length.ToString();
                    btnSendMessage.Update();
                }));
            }
        }

        /// <summary>
        /// 入力メッセージの描き方を通常に戻すくん
        /// </summary>
        private void messageTypeClear()
        {
            // In "#channel" mode nothing is reset, so the channel target survives selection
            // changes and sends. Otherwise the box returns to public mode, with the normal colour
            // and an empty reply id.
            if (btnMsgType.Text != "#channel")
            {
                // チャンネル投稿じゃない
                this.textMessage.BackColor = colorset_.list_back_color_;
                this.btnMsgType.Text = kPublicTimeLineTagTitle;
                this.rid_ = "";
            }
        }
        /// <summary>
        /// クリック処理くん
        /// </summary>
        /// <param name="sender">ｺﾝﾄﾛｰﾙ</param>
        /// <param name="e">ｲﾍﾞﾝﾄ</param>
        private void btnMsgType_Click(object sender, System.EventArgs e)
        {
            // 強制クリアーくん
            messageTypeClear();
        }
        /// <summary>
        /// 右クリックでいいねくん
        /// </summary>
        /// <param name="sender">ｺﾝﾄﾛｰﾙ</param>
        /// <param name="e">ｲﾍﾞﾝﾄ</param>
        private void createFavorite(object sender, System.EventArgs e)
        {
            // The item's parent strip is the context menu. Its Tag holds the row tag stored by
            // listMouseClick, and that tag's rid_ is the message that gets favorited.
            ToolStrip ts = ((ToolStripMenuItem)sender).GetCurrentParent();
            // コンテキストメニューにしるしが付いてるんでそこから判定取ってくるだけ （＞＿＜）
            MessageListTag mlt = (MessageListTag)ts.Tag;
            core_.createFavorite(mlt.rid_);
        }
        /// <summary>
        /// 右クリックでいいね取り消しくん
        /// </summary>
        /// <param name="sender">ｺﾝﾄﾛｰﾙ</param>
        /// <param name="e">ｲﾍﾞﾝﾄ</param>
        private void deleteFavorite(object sender, System.EventArgs e)
        {
            // Same lookup as createFavorite; this one removes the favorite from that message.
            ToolStrip ts = ((ToolStripMenuItem)sender).GetCurrentParent();
            // 上と一緒
            MessageListTag mlt = (MessageListTag)ts.Tag;
            core_.deleteFavorite(mlt.rid_);
        }
        /// <summary>
        /// チャンネル用いいねくん
        /// </summary>
        /// <param name="sender">ｺﾝﾄﾛｰﾙ</param>
        /// <param name="e">ｲﾍﾞﾝﾄ</param>
        private void createFavoriteChannel(object sender, System.EventArgs e)
        {
            // Channel timeline rows carry ChannelMessageListTag, so the channel form of favorite
            // is called with its rid_.
            ToolStrip ts = ((ToolStripMenuItem)sender).GetCurrentParent();
            // 上と一緒
            ChannelMessageListTag mlt = (ChannelMessageListTag)ts.Tag;
            core_.createFavoriteChannel(mlt.rid_);
        }
        /// <summary>
        /// フレンド登録くん
        /// </summary>
        /// <param name="sender">ｺﾝﾄﾛｰﾙ</param>
        /// <param name="e">ｲﾍﾞﾝﾄ</param>
        private void createFriendship(object sender, System.EventArgs e)
        {
            // Reached from both the message menu and the user menu; the tag's id_ is taken as the
            // user to follow. After a 300 ms pause the friend timeline and friend list are
            // reloaded.
            ToolStrip ts = ((ToolStripMenuItem)sender).GetCurrentParent();
            // 上と一緒
            ListTag mlt = (ListTag)ts.Tag;
            core_.createFriendship(mlt.id_);    // tag.id_ = userId
            // レスポンス待ち
            System.Threading.Thread.Sleep(300);
            // フレンドのTLとフレンドリストを更新
            ltFriends_.update();
            luFriends_.update();
        }
        /// <summary>
        /// フレンド削除くん
        /// </summary>
        /// <param name="sender">ｺﾝﾄﾛｰﾙ</param>
        /// <param name="e">ｲﾍﾞﾝﾄ</param>
        private void deleteFriendship(object sender, System.EventArgs e)
        {
            // Mirror of createFriendship: unfollows id_, pauses 300 ms, then reloads the same two
            // lists.
            ToolStrip ts = ((ToolStripMenuItem)sender).GetCurrentParent();
            // 上と一緒
            ListTag mlt = (ListTag)ts.Tag;
            core_.deleteFriendship(mlt.id_);    // tag.id_ = userId
            // レスポンス待ち
            System.Threading.Thread.Sleep(300);
            // フレンドのTLとフレンドリストを更新
            ltFriends_.update();
            luFriends_.update();
        }
        /// <summary>
        /// ターゲットフレンドタイムライン表示くん
        /// </summary>
        /// <param name="sender">ｺﾝﾄﾛｰﾙ</param>
        /// <param name="e">ｲﾍﾞﾝﾄ</param>
        private void showFriendTimeline(object sender, System.EventArgs e)
        {
            // Reached from the friend and follower tiles. The user timeline is reloaded for that
            // id, but the tab does not change.
            ToolStrip ts = ((ToolStripMenuItem)sender).GetCurrentParent();
            // タグからユーザIDを取る
            ListTag mlt = (ListTag)ts.Tag;
            updateUserTimeLine(mlt.id_);    // tag.id_ = userId
        }
        /// <summary>
        /// ターゲットユーザタイムライン表示くん
        /// </summary>
        /// <param name="sender">ｺﾝﾄﾛｰﾙ</param>
        /// <param name="e">ｲﾍﾞﾝﾄ</param>
        private void showUserTimeLine(object sender, System.EventArgs e)
        {
            // Reached from the message menu; opens the timeline of the message's own author.
            ToolStrip ts = ((ToolStripMenuItem)sender).GetCurrentParent();
            // 以下略
            MessageListTag mlt = (MessageListTag)ts.Tag;
            updateUserTimeLine(mlt.id_);    // tag.id_ = userId
        }
        /// <summary>
        /// ターゲットリプライユーザタイムライン表示くん
        /// </summary>
        /// <param name="sender">ｺﾝﾄﾛｰﾙ</param>
        /// <param name="e">ｲﾍﾞﾝﾄ</param>
        private void showReplyTimeLine(object sender, System.EventArgs e)
        {
            // Opens the timeline of the user being replied to. Rows without a reply target do
            // nothing.
            ToolStrip ts = ((ToolStripMenuItem)sender).GetCurrentParent();
            // 以下略
            MessageListTag mlt = (MessageListTag)ts.Tag;
            // 当然メッセージIDにユーザ名対象がない場合もあるから判定
            if (mlt.reply_user_id_ != null) {
                updateUserTimeLine(mlt.reply_user_id_);    // tag.id_ = userId
            }
        }
        /// <summary>
        /// ToDO操作くんだぉ
        /// </summary>
        /// <param name="sender">ｺﾝﾄﾛｰﾙ</param>
        /// <param name="e">ｲﾍﾞﾝﾄ</param>
        private void todoMenu(object sender, System.EventArgs e)
        {
            ToolStrip ts = ((ToolStripMenuItem)sender).GetCurrentParent();
            TodoListTag llt = (TodoListTag)ts.Tag;
            if (todoSelect(sender, llt.todo_rid_)) {
                // レスポンス待ち
                System.Threading.Thread.Sleep(300);
                // 表示くん及び更新くん
                lTodos_.update();
                // フレンドのTLを描いているところくん再描画
                ltFriends_.update();
                // フレンドリスト描いているところくん再描画
                luFriends_.update();
            }
        }
        /// <summary>
        /// 選んだメニューに応じたToDo操作くん
        /// </summary>
        /// <param name="sender">ｺﾝﾄﾛｰﾙ</param>
        /// <param name="todo_rid">ToDoのID</param>
        private bool todoSelect(object sender, String todo_rid)
        {
            if ( sender == tsmiToDoStart) {
                core_.startTodo(todo_rid);
            } else if  ( sender == tsmiToDoStop ) {
                // 停止
                core_.stopTodo(todo_rid);
            } else if ( sender == tsmiToDoDone) {
                // 完了
                core_.doneTodo(todo_rid);
            } else if ( sender == tsmiToDoDelete) {
                // デリート
                core_.deleteTodo(todo_rid);
            } else {
                // 該当するメニューなし
                return false;
            }
            return true;
        }
        /// <summary>
        /// 自 動 切 り 替 え くん
        /// </summary>
        /// <param name="sender">ｺﾝﾄﾛｰﾙ</param>
        /// <param name="e">ｲﾍﾞﾝﾄ</param>
        private void tabMain_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            TabControl tc = (TabControl)sender;
            
            // チャンネルが選ばれていればチャンネル投稿モード
            if ((tc.SelectedIndex == this.TabMain.TabPages.IndexOf(Channel)) &&
                (channelTag_ != null) &&
                (channelTag_.id_ != "")) {
                btnMsgType.Text = "#channel";
                textMessage.BackColor = colorset_.list_back_color_;
                return;
            }
            if (tc.SelectedIndex == this.TabMain.TabPages.IndexOf(TODO)) {
                btnMsgType.Text = kTodoTagTitle;
                textMessage.BackColor = colorset_.list_back_color_;
                return;
            } 
            // それ以外は通常投稿に戻す
            rid_ = null;
            btnMsgType.Text = kPublicTimeLineTagTitle;
            textMessage.BackColor = colorset_.list_back_color_;
        }
        /// <summary>
        /// 最小化処理くん（´・ω・`）
        /// </summary>
        /// <param name="sender">ｺﾝﾄﾛｰﾙ</param>
        /// <param name="e">ｲﾍﾞﾝﾄ</param> 
        private void MainForm_ClientSizeChanged(object sender, System.EventArgs e)
        {
            // Minimizing hides the window and shows the tray icon in its place;
            // notifyIcon_DoubleClick reverses this.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.Hide();
                notifyIcon.Visible = true;
            }
        }
        /// <summary>
        /// 復活だyｔｙ
        /// </summary>
        /// <param name="sender">ｺﾝﾄﾛｰﾙ</param>
        /// <param name="e">ｲﾍﾞﾝﾄ</param>
        private void notifyIcon_DoubleClick(object sender, System.EventArgs e)
        {
            // The window is made visible first. Normal state is restored and the tray icon hidden
            // only if the window is still minimized, and then the window is brought to the front.
            this.Visible = true;
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
                notifyIcon.Visible = false;
            }
            this.Activate();
        }

        /// <summary>
        /// ピクトワード付きのユーザ名描画くん（（＞＿＜）
        /// </summary>
        /// <param name="sender">ｺﾝﾄﾛｰﾙ</param>
        /// <param name="e">ｲﾍﾞﾝﾄ</param>
        private void drawPictgram(object sender, PaintEventArgs e)
        {
            // userName.Tag holds the draw_name_ list set by listSelectIndexChange; until a row is
            // chosen, nothing is drawn. The text is drawn in black across the whole box.
            PictureBox pb = (PictureBox)sender;
            if (pb.Tag != null)
            {
                List<Object> draw_msg = (List<Object>)pb.Tag;
                PictgramDraw.drawPictureStringFix(e.Graphics, draw_msg, new Rectangle(0, 0, pb.Width, pb.Height), Color.Black);
            }
        }
        
        /// <summary>
        /// アイコン選択窓を歯車の上に表示くん　（　＞＿＜　）
        /// </summary>
        private void nobRotateStart()
        {
            // Centres the icon window on the nob in screen coordinates using integer halves. For
            // example, a 20 px nob and a 200 px wide window shift X by 10 − 100 = −90 from the
            // nob's left edge.
            Point p = panelMsg.PointToScreen(pictureNob.Location);
            p.X += pictureNob.Width / 2 - iconForm_.Width / 2;
            p.Y += pictureNob.Height / 2 - iconForm_.Height / 2;
            iconForm_.Location = p;
            iconForm_.Visible = true;
        }
        
        /// <summary>
        /// 選択くん
        /// </summary>
        private void nobRotate()
        {
            // Called while the nob turns; the nob's current count is passed on as the icon to
            // highlight.
            this.iconForm_.selectNo(this.pictgramNob_.getNowCount());
        }
        
        /// <summary>
        /// 歯車くるくるｱｲﾑ（（＞＿＜）
        /// </summary>
        private void nobRotateEnd()
        {
            iconForm_.getSelectIconId();
            // The selected id is converted to int and written as four uppercase hex digits, padded
            // with zeros. For example, 43981 becomes "ABCD" and 255 becomes "00FF", which appends
            // "{emoji:00FF}". The counter is updated here because no KeyPress fires for this
            // change.
            String pict = string.Format("{0:X4}", Convert.ToInt32(iconForm_.getSelectIconId()));
            textMessage.Text = textMessage.Text + "{emoji:" + pict + "}";
            btnSendMessage.Text = textMessage.Text.Length.ToString();
            btnSendMessage.Update();
            iconForm_.Visible = false;
        }

        private delegate void updateListItemUIDelegete();
    }
}
