/*
 * Renders chat messages as HTML in a scrolling panel, keeps a list of present users, sends typed
 * messages out through the Chat event, and searches chats stored in a Database. Incoming
 * "chat::name::date::message" strings go through AppendChat, which cleans and formats each one
 * into the pending buffer _chats. A 100 ms debounce timer then moves _chats into chatBody and
 * re-sets the panel text, and a second, 250 ms debounce scrolls to the bottom. Search and refresh
 * read rows from the database and rebuild the same string form, so stored chats take the same path
 * as live ones. Init must supply a database before search, refresh or clear do anything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using RCF;
using System.Text.RegularExpressions;
using RCFvoip;
using RCFserver;
using System.Threading;
using System.Timers;

namespace RCForb.Controls
{
	/// <summary>
	/// Methods that other threads may call re-post themselves to the UI thread through the control
	/// before touching the grid, the panel or the two buffers.
	/// </summary>
	public class ChatView : UserControl
	{
		#region Delegates
		private delegate void FuncDelegate ();
		/// <summary>
		/// Same shape as FuncDelegate; used only by ScrollToBottom.
		/// </summary>
		private delegate void FuncParameterDelegate ();
		private delegate void ObjectElapsedParameterDelegate (object sender, ElapsedEventArgs e);
		#endregion

		#region Fields
		private Database _db;
		/// <summary>
		/// Messages formatted since the last repaint; UpdateChatText moves them into chatBody and
		/// empties this.
		/// </summary>
		private StringBuilder _chats = new StringBuilder();
		private string chatHeader = "<html><head><title>RCForb Chats</title></head><body style='background-color:#FFFFFF;font-family:\"Arial\", Verdana, Sans-serif;'>";
		/// <summary>
		/// Every rendered message since the last clear; after each update the panel shows header,
		/// then this, then footer.
		/// </summary>
		private StringBuilder chatBody = new StringBuilder();
		private string chatFooter = "</body></html>";
		/// <summary>
		/// Shown by ShowDefaultChat, which replaces any history with it.
		/// </summary>
		private string defaultMessage = "<p style='font-family: Arial, Helvetica, sans-serif; font-size: 14px;'><b>RCForb (Online Remote Base) Client v0.8<br /><small><i>Experimental Preview</i></small></b></p><p style='font-family: Arial, Helvetica, sans-serif; font-size: 12px;'>Please connect to a remote by using the Online List in the Lobby.</p>";
		private string chatToSend = "";
		/// <summary>
		/// Null while no repaint is pending; DelayedUpdateChatText creates it and its Elapsed
		/// handler disposes it.
		/// </summary>
		internal System.Timers.Timer _delayedChatTimer;
		internal System.Timers.Timer _scrollTimer;
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Events
		/// <summary>
		/// Raised with a command string such as "post::chat::hello" in place of the sender.
		/// </summary>
		public event EventHandler Chat;
		#endregion

		#region Delegates
		private delegate void StringDelegate (string data);
		#endregion

		#region Properties
		#endregion

		#region Constructors
		public ChatView()
		{
			InitializeComponent();

			// Selects "Username" and "LIKE", the first item of each list.
			_searchField.SelectedIndex = 0;
			_searchOperator.SelectedIndex = 0;
			// Index 1 is "10".
			_searchLimit.SelectedIndex = 1;
		}
		#endregion

		#region Methods
		/// <summary>
		/// Without a database, search, refresh and clear do nothing.
		/// </summary>
		public void Init(Database db)
		{
			_db = db;
		}

		public int UserCount
		{
			get {
				// AllowUserToAddRows is false, so no placeholder row is counted.
				return _usersDataGrid.Rows.Count;
			}
		}

		public void AppendChat(string data)
		{
			// A call from another thread is queued to the UI thread without waiting, so the caller
			// returns before the message is formatted.
			if (htmlPanel.InvokeRequired) {
				htmlPanel.BeginInvoke(new StringDelegate(AppendChat), new object[] { data });
			} else {
				// Drops the six-character "chat::" prefix, leaving "name::date::message". Input
				// shorter than six characters throws here.
				data = data.Substring(6);
				// Caps the rendered history near 32768 characters. The body is emptied and starts
				// again with this message.
				if (chatBody.Length >= 32768) chatBody.Clear();
				// For data "bob::12:00::hi" with name "bob" and date "12:00", the Replace below
				// leaves "hi".
				string name = Protocol.ElementAt(data, 0);
				string date = Protocol.ElementAt(data, 1);
				// Replace removes every occurrence of the "name::date::" prefix, not only the
				// leading one.
				string message = data.Replace(name + "::" + date + "::", "");
				// Tags are stripped and the text HTML-encoded before links are added, so the only
				// markup in the message is the anchors built by ConvertUrlsToLinks.
				string parsedMessage = ConvertChatTags(ReplaceSmiley(ConvertUrlsToLinks(System.Net.WebUtility.HtmlEncode(TrimJavaScript(StripHTMLTags(Uri.UnescapeDataString(message)))))));
				// Name and date are HTML-encoded here because they don't pass through the message
				// pipeline.
				string chat = "<p style='font-family: Arial, Helvetica, sans-serif; font-size: 12px;'><i>[" + System.Net.WebUtility.HtmlEncode(name) + " | " + System.Net.WebUtility.HtmlEncode(date) + "]</i><br /><b>" + parsedMessage + "</b></p>" + Environment.NewLine + Environment.NewLine;
				// Only queued; the panel isn't touched until the debounce timer fires.
				_chats.Append(chat);
				DelayedUpdateChatText();
			}
		}

		/// <summary>
		/// Debounces rendering. Every call restarts a 100 ms one-shot timer, so a burst of messages
		/// produces one repaint.
		/// </summary>
		private void DelayedUpdateChatText()
		{
			if (_delayedChatTimer == null) {
				_delayedChatTimer = new System.Timers.Timer (100);
				_delayedChatTimer.AutoReset = false;
				_delayedChatTimer.Elapsed += _delayedChatTimer_Elapsed;
				_delayedChatTimer.Start ();
			} else {
				// Detaching before reattaching keeps exactly one Elapsed handler on the timer.
				_delayedChatTimer.Elapsed -= _delayedChatTimer_Elapsed;
				_delayedChatTimer.Stop ();
				_delayedChatTimer.Elapsed += _delayedChatTimer_Elapsed;
				_delayedChatTimer.Start ();
			}
		}

		/// <summary>
		/// Raised on a thread-pool thread and run on the UI thread, as AppendChat is, so an append
		/// never meets a timer that is being disposed. The timer is disposed and nulled so the
		/// next append creates a fresh one.
		/// </summary>
		void _delayedChatTimer_Elapsed (object sender, ElapsedEventArgs e)
		{
			if (htmlPanel.InvokeRequired) {
				htmlPanel.BeginInvoke(new ObjectElapsedParameterDelegate(_delayedChatTimer_Elapsed), new object[] { sender, e });
			} else {
				UpdateChatText ();
				if (_delayedChatTimer != null) {
					_delayedChatTimer.Dispose ();
					_delayedChatTimer = null;
				}
			}
		}

		/// <summary>
		/// The non-greedy match removes each tag from &lt; to the next &gt;, across newlines, e.g.
		/// "a&lt;b&gt;c&lt;/b&gt;" gives "ac"; a &lt; with no later &gt; stays.
		/// </summary>
		private string StripHTMLTags(string data)
		{
			//Can be used to strip out all html tags
			Regex regex = new Regex("<(.|\n)*?>");

			return regex.Replace(data, "");
		}

		private string TrimJavaScript(string htmlDocText)
		{
			string retVal = "";
			Regex regex = new Regex("<\\s*\\w*\\s*on.*>.*</.*>?", RegexOptions.IgnoreCase);
			retVal = regex.Replace(htmlDocText, "");
			regex = new Regex("<script.*>.*</.*>?", RegexOptions.IgnoreCase);
			retVal = regex.Replace(htmlDocText, "");
			return retVal;
		}

		private string ReplaceSmiley(string data)
		{
			return data;
		}

		/// <summary>
		/// The scheme after image: and img: is removed so those tokens aren't turned into links.
		/// </summary>
		private string ConvertUrlsToLinks(string data)
		{
			data = data.Replace("image:http://", "image:");
			data = data.Replace("image:https://", "image:");
			data = data.Replace("img:http://", "img:");
			data = data.Replace("img:https://", "img:");
			// A link ends at a space, a quote, < or >.
			Regex regex = new Regex(@"(https?://[^ ""'<>]+)");
			// $1 puts the whole match in both the href and the link text. Because the text was
			// HTML-encoded first, an & in a URL appears as &amp;.
			data = regex.Replace(data, "<a href=\"$1\" target=\"_blank\">$1</a>");
			regex = new Regex(@"(mms://[^ ""'<>]+)");
			data = regex.Replace(data, "<a href=\"$1\" target=\"_blank\">$1</a>");
			regex = new Regex(@"(ums://[^ ""'<>]+)");
			data = regex.Replace(data, "<a href=\"$1\" target=\"_blank\">$1</a>");
			regex = new Regex(@"(skype:[^ ""'<>]+)");
			data = regex.Replace(data, "<a href=\"$1\" target=\"_blank\">$1</a>");
			return data;
		}

		private string ConvertChatTags (string data)
		{
			Regex regex = new Regex(@"(image:[^ ]+)");
			regex = new Regex(@"(img:[^ ]+)");
			return data;
		}

		/// <summary>
		/// The whole document is re-set on each repaint, so the cost grows with chatBody, which
		/// AppendChat caps near 32768 characters.
		/// </summary>
		private void UpdateChatText()
		{
			if (htmlPanel.InvokeRequired) {
				htmlPanel.BeginInvoke(new FuncDelegate(UpdateChatText));
			} else {
				chatBody.Append(_chats.ToString());
				htmlPanel.Text = chatHeader + chatBody.ToString() + chatFooter;
				_chats.Clear();
				ScrollToEnd();
			}
		}

		/// <summary>
		/// Leaves an empty page rather than the default message.
		/// </summary>
		private void ClearChatText()
		{
			if (htmlPanel.InvokeRequired) {
				htmlPanel.BeginInvoke(new FuncDelegate(ClearChatText));
			} else {
				_chats.Clear();
				chatBody.Clear();
				htmlPanel.Text = chatHeader + chatBody.ToString() + chatFooter;
				ScrollToEnd();
			}
		}

		/// <summary>
		/// Discards history and pending messages and shows only the welcome text.
		/// </summary>
		private void ShowDefaultChat()
		{
			if (htmlPanel.InvokeRequired) {
				htmlPanel.BeginInvoke(new FuncDelegate(ShowDefaultChat));
			} else {
				_chats.Clear();
				chatBody.Clear();
				chatBody.Append(defaultMessage);
				htmlPanel.Text = chatHeader + chatBody.ToString() + chatFooter;
				ScrollToEnd();
			}
		}

		/// <summary>
		/// Same debounce as chat updates. Repeated calls within 250 ms scroll only once.
		/// </summary>
		private void ScrollToEnd()
		{
			if (_scrollTimer == null) {
				_scrollTimer = new System.Timers.Timer (250);
				_scrollTimer.AutoReset = false;
				_scrollTimer.Elapsed += _scrollTimer_Elapsed;
				_scrollTimer.Start ();
			} else {
				_scrollTimer.Elapsed -= _scrollTimer_Elapsed;
				_scrollTimer.Stop ();
				_scrollTimer.Elapsed += _scrollTimer_Elapsed;
				_scrollTimer.Start ();
			}
		}

		void _scrollTimer_Elapsed (object sender, ElapsedEventArgs e)
		{
			if (htmlPanel.InvokeRequired) {
				htmlPanel.BeginInvoke(new ObjectElapsedParameterDelegate(_scrollTimer_Elapsed), new object[] { sender, e });
			} else {
				ScrollToBottom ();
				// Nulling lets the next ScrollToEnd start a new timer.
				if (_scrollTimer != null) {
					_scrollTimer.Elapsed -= _scrollTimer_Elapsed;
					_scrollTimer.Stop ();
					_scrollTimer.Dispose ();
					_scrollTimer = null;
				}
			}
		}

		/// <summary>
		/// Public and callable from any thread; it scrolls at once, with no debounce.
		/// </summary>
		public void ScrollToBottom()
		{
			if (htmlPanel.InvokeRequired) {
				htmlPanel.BeginInvoke(new FuncParameterDelegate(ScrollToBottom));
			} else {
				// Maximum minus LargeChange is the furthest position the scrollbar can reach.
				htmlPanel.AutoScrollPosition = new Point(htmlPanel.HorizontalScroll.Minimum, htmlPanel.VerticalScroll.Maximum - htmlPanel.VerticalScroll.LargeChange);
			}
		}

		/// <summary>
		/// Names aren't checked for duplicates, so the same user can appear in two rows.
		/// </summary>
		public void UserIn(string data)
		{
			if (_usersDataGrid.InvokeRequired) {
				// Invoke blocks until the row is added, unlike the chat methods, which use
				// BeginInvoke.
				_usersDataGrid.Invoke(new StringDelegate(UserIn), new object[] { data } );
			} else {
				_usersDataGrid.Rows.Add(new object[] { data });
			}
		}

		public void UserOut(string data)
		{
			if (_usersDataGrid.InvokeRequired) {
				_usersDataGrid.Invoke(new StringDelegate (UserOut), new object[] { data } );
			} else {
				// Uses GetUserRow's fallback, so leaving "x" can remove "abx" when there is no
				// exact "x" row; each call removes at most one row.
				var row = GetUserRow (data);
				if (row != null)
					_usersDataGrid.Rows.Remove (row);
			}
		}

		/// <summary>
		/// Replaces the whole list. It always goes through Invoke, which on the UI thread runs the
		/// action directly. A null array throws inside the action.
		/// </summary>
		public void UpdateUsersList(string[] users)
		{
			_usersDataGrid.Invoke (new Action (() => {
				_usersDataGrid.Rows.Clear ();
				foreach (var user in users) {
					_usersDataGrid.Rows.Add (new object[] { user });
				}
			}));
		}

		/// <summary>
		/// An exact match wins. Otherwise the first row ending with the name is used, e.g. "x"
		/// matches "abx".
		/// </summary>
		private DataGridViewRow GetUserRow(string name)
		{
			// Search for an exact match first.
			foreach (DataGridViewRow row in _usersDataGrid.Rows) {
				// Both sides are trimmed, so " bob " matches "bob". A row whose cell value is null
				// throws here.
				if (row.Cells[0].Value.ToString().Trim() == name.Trim()) {
					return row;
				}
			}

			// Then search for an inexact match.
			foreach (DataGridViewRow row in _usersDataGrid.Rows) {
				// A blank name matches the first row, since every string ends with "".
				if (row.Cells[0].Value.ToString().Trim().EndsWith(name.Trim())) {
					return row;
				}
			}

			// Nothing.
			return null;
		}
		#endregion

		#region Event Handlers
		private void _sendChat_Click(object sender, EventArgs e)
		{
			// An empty box still raises Chat, carrying only the "post::chat::" prefix.
			chatToSend = "post::chat::";
			// For "hi\r\n", the first TrimEnd does nothing, the second gives "hi\r", and the third
			// gives "hi".
			chatToSend += _chat.Text.TrimEnd('\r').TrimEnd('\n').TrimEnd ('\r');
			// The command string is passed as the event's sender.
			if (Chat != null)
				Chat (chatToSend, EventArgs.Empty);
			chatToSend = "";
			// The box is cleared even when no handler is attached to Chat.
			_chat.Text = "";
			_chat.Focus();
		}

		private void _chat_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return) {
				// Keeps Enter out of the text box so it doesn't insert a line or beep.
				e.SuppressKeyPress = true;
				// The KeyEventArgs is passed on as plain EventArgs; the click handler reads
				// neither argument.
				_sendChat_Click (sender, e);
			}
		}

		private void buttonClear_Click(object sender, EventArgs e)
		{
			// Nothing happens on No or when no database is set.
			if (MessageBox.Show(this, "Are you sure you want to clear all chats from the database?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes) {
				if (_db != null) {
					// Every row with a nonzero id is deleted.
					_db.Delete("chats", "id!=0");
					// Reloads the view so the deleted messages disappear.
					buttonRefresh_Click(sender, e);
				}
			}
		}

		private void _searchButton_Click(object sender, EventArgs e)
		{
			if (_db != null) {
				// The panel is blanked at once. Results come in one by one through AppendChat, and
				// its debounce repaints once for the whole batch.
				htmlPanel.Text = "";
				_chats.Clear ();
				chatBody.Clear ();
				string name = "";
				string date = "";
				string message = "";
				int i = 0;
				// Single quotes are doubled so the text stays inside the SQL string literal.
				string searchText = (_searchText.Text ?? "").Replace("'", "''");
				// Takes the newest rows by id. The limit defaults to "20" and the operator to LIKE
				// when nothing is selected.
				var rows = _db.Select("name,date,message", "chats", "name " + ((_searchOperator.SelectedItem != null) ? _searchOperator.SelectedItem : "LIKE") + " '" + searchText + "'", "id DESC", (_searchLimit.SelectedItem != null) ? _searchLimit.SelectedItem.ToString() : "20", null);
				// The rows are reversed so the oldest of the newest batch is shown first.
				foreach (var keyValuePair in rows.Reverse())
				{
					// Values arrive positionally in the selected column order: name, date,
					// message.
					i = 0; name = ""; date = ""; message = "";
					// Values are read in order; any past the third are counted but ignored, and
					// missing ones stay "".
					foreach (var value in keyValuePair.Value)
					{
						switch (i)
						{
							case 0: name = value; break;
							case 1: date = value; break;
							case 2: message = value; break;
						}
						i++;
					}
					// The "chat::" prefix is rebuilt so AppendChat's Substring(6) strips it. A
					// date DateTime.Parse can't read throws.
					AppendChat
					(
						"chat" + "::" + name + "::" + DateTime.Parse (date).ToString (Database.DateTimeFormat) + "::" + message + "\n"
					);
				}
			}
		}

		/// <summary>
		/// Callable from any thread. Invoke waits until the search has queued its results, not
		/// until the repaint.
		/// </summary>
		public void RefreshChats()
		{
			if (this.InvokeRequired) {
				this.Invoke (new FuncDelegate (RefreshChats));
			} else {
				buttonRefresh_Click(this, EventArgs.Empty);
			}
		}

		private void buttonRefresh_Click(object sender, EventArgs e)
		{
			// Both buffers are emptied so the search results replace the current view.
			_chats.Clear ();
			chatBody.Clear ();
			// Only the text and limit are reset; the field and operator keep their current
			// selections.
			_searchText.Text = "*";
			// Back to the limit the view starts with, index 1, "10".
			_searchLimit.SelectedIndex = 1;
			// The search does the reload; without a database only the buffers and the search
			// controls are reset.
			_searchButton_Click(sender, e);
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout: search bar docked at the top, input row docked at the bottom, and the
		/// chat panel beside a 125-pixel user column in the space left over.
		/// </summary>
		private void InitializeComponent()
		{
			this._searchTableLayout = new System.Windows.Forms.TableLayoutPanel();
			this._searchField = new System.Windows.Forms.ComboBox();
			this._searchText = new System.Windows.Forms.TextBox();
			this._searchOperator = new System.Windows.Forms.ComboBox();
			this._searchButton = new System.Windows.Forms.Button();
			this._searchLimit = new System.Windows.Forms.ComboBox();
			this.buttonRefresh = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this._chat = new System.Windows.Forms.TextBox();
			this._sendChat = new System.Windows.Forms.Button();
			this.buttonClear = new System.Windows.Forms.Button();
			this._chatsTableLayout = new System.Windows.Forms.TableLayoutPanel();
			this._usersDataGrid = new System.Windows.Forms.DataGridView();
			this.Users = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.panel1 = new System.Windows.Forms.Panel();
			this.htmlPanel = new HtmlRenderer.HtmlPanel();
			this._searchTableLayout.SuspendLayout();
			this.panel2.SuspendLayout();
			this._chatsTableLayout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._usersDataGrid)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// _searchTableLayout
			// 
			this._searchTableLayout.ColumnCount = 6;
			this._searchTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this._searchTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
			this._searchTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this._searchTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this._searchTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
			this._searchTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
			this._searchTableLayout.Controls.Add(this._searchField, 0, 0);
			this._searchTableLayout.Controls.Add(this._searchText, 2, 0);
			this._searchTableLayout.Controls.Add(this._searchOperator, 1, 0);
			this._searchTableLayout.Controls.Add(this._searchButton, 4, 0);
			this._searchTableLayout.Controls.Add(this._searchLimit, 3, 0);
			this._searchTableLayout.Controls.Add(this.buttonRefresh, 5, 0);
			this._searchTableLayout.Dock = System.Windows.Forms.DockStyle.Top;
			this._searchTableLayout.Location = new System.Drawing.Point(3, 3);
			this._searchTableLayout.Margin = new System.Windows.Forms.Padding(0);
			this._searchTableLayout.Name = "_searchTableLayout";
			this._searchTableLayout.RowCount = 1;
			this._searchTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this._searchTableLayout.Size = new System.Drawing.Size(524, 28);
			this._searchTableLayout.TabIndex = 20;
			// 
			// _searchField
			// 
			this._searchField.Dock = System.Windows.Forms.DockStyle.Top;
			this._searchField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._searchField.FormattingEnabled = true;
			this._searchField.Items.AddRange(new object[] {
            "Username"});
			this._searchField.Location = new System.Drawing.Point(0, 3);
			this._searchField.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this._searchField.Name = "_searchField";
			this._searchField.Size = new System.Drawing.Size(97, 21);
			this._searchField.TabIndex = 7;
			// 
			// _searchText
			// 
			this._searchText.Dock = System.Windows.Forms.DockStyle.Top;
			this._searchText.Location = new System.Drawing.Point(178, 3);
			this._searchText.Name = "_searchText";
			this._searchText.Size = new System.Drawing.Size(143, 20);
			this._searchText.TabIndex = 9;
			this._searchText.Text = "*";
			// 
			// _searchOperator
			// 
			this._searchOperator.Dock = System.Windows.Forms.DockStyle.Top;
			this._searchOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._searchOperator.FormattingEnabled = true;
			this._searchOperator.Items.AddRange(new object[] {
            "LIKE",
            "NOT LIKE",
            "=",
            "!="});
			this._searchOperator.Location = new System.Drawing.Point(103, 3);
			this._searchOperator.Name = "_searchOperator";
			this._searchOperator.Size = new System.Drawing.Size(69, 21);
			this._searchOperator.TabIndex = 8;
			// 
			// _searchButton
			// 
			this._searchButton.Dock = System.Windows.Forms.DockStyle.Top;
			this._searchButton.Location = new System.Drawing.Point(377, 3);
			this._searchButton.Name = "_searchButton";
			this._searchButton.Size = new System.Drawing.Size(69, 22);
			this._searchButton.TabIndex = 11;
			this._searchButton.Text = "Search";
			this._searchButton.UseVisualStyleBackColor = true;
			this._searchButton.Click += new System.EventHandler(this._searchButton_Click);
			// 
			// _searchLimit
			// 
			this._searchLimit.Dock = System.Windows.Forms.DockStyle.Top;
			this._searchLimit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._searchLimit.FormattingEnabled = true;
			this._searchLimit.Items.AddRange(new object[] {
            "5",
            "10",
            "20",
            "50"});
			this._searchLimit.Location = new System.Drawing.Point(327, 3);
			this._searchLimit.Name = "_searchLimit";
			this._searchLimit.Size = new System.Drawing.Size(44, 21);
			this._searchLimit.TabIndex = 10;
			// 
			// buttonRefresh
			// 
			this.buttonRefresh.Location = new System.Drawing.Point(452, 3);
			this.buttonRefresh.Name = "buttonRefresh";
			this.buttonRefresh.Size = new System.Drawing.Size(69, 22);
			this.buttonRefresh.TabIndex = 12;
			this.buttonRefresh.Text = "Refresh";
			this.buttonRefresh.UseVisualStyleBackColor = true;
			this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
			// 
			// panel2
			// 
			this.panel2.AutoSize = true;
			this.panel2.Controls.Add(this._chat);
			this.panel2.Controls.Add(this._sendChat);
			this.panel2.Controls.Add(this.buttonClear);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(3, 127);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(524, 20);
			this.panel2.TabIndex = 22;
			// 
			// _chat
			// 
			this._chat.Dock = System.Windows.Forms.DockStyle.Top;
			this._chat.Location = new System.Drawing.Point(0, 0);
			this._chat.Name = "_chat";
			this._chat.Size = new System.Drawing.Size(374, 20);
			this._chat.TabIndex = 2;
			this._chat.KeyDown += new System.Windows.Forms.KeyEventHandler(this._chat_KeyDown);
			// 
			// _sendChat
			// 
			this._sendChat.Dock = System.Windows.Forms.DockStyle.Right;
			this._sendChat.Location = new System.Drawing.Point(374, 0);
			this._sendChat.Name = "_sendChat";
			this._sendChat.Size = new System.Drawing.Size(75, 20);
			this._sendChat.TabIndex = 3;
			this._sendChat.Text = "Send";
			this._sendChat.UseVisualStyleBackColor = true;
			this._sendChat.Click += new System.EventHandler(this._sendChat_Click);
			// 
			// buttonClear
			// 
			this.buttonClear.Dock = System.Windows.Forms.DockStyle.Right;
			this.buttonClear.Location = new System.Drawing.Point(449, 0);
			this.buttonClear.Name = "buttonClear";
			this.buttonClear.Size = new System.Drawing.Size(75, 20);
			this.buttonClear.TabIndex = 4;
			this.buttonClear.Text = "Clear All";
			this.buttonClear.UseVisualStyleBackColor = true;
			this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
			// 
			// _chatsTableLayout
			// 
			this._chatsTableLayout.ColumnCount = 2;
			this._chatsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this._chatsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
			this._chatsTableLayout.Controls.Add(this._usersDataGrid, 1, 0);
			this._chatsTableLayout.Controls.Add(this.panel1, 0, 0);
			this._chatsTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this._chatsTableLayout.Location = new System.Drawing.Point(3, 31);
			this._chatsTableLayout.Margin = new System.Windows.Forms.Padding(0);
			this._chatsTableLayout.Name = "_chatsTableLayout";
			this._chatsTableLayout.RowCount = 1;
			this._chatsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this._chatsTableLayout.Size = new System.Drawing.Size(524, 96);
			this._chatsTableLayout.TabIndex = 21;
			// 
			// _usersDataGrid
			// 
			this._usersDataGrid.AllowUserToAddRows = false;
			this._usersDataGrid.AllowUserToDeleteRows = false;
			this._usersDataGrid.AllowUserToOrderColumns = true;
			this._usersDataGrid.AllowUserToResizeColumns = false;
			this._usersDataGrid.AllowUserToResizeRows = false;
			this._usersDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this._usersDataGrid.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
			this._usersDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this._usersDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Users});
			this._usersDataGrid.Cursor = System.Windows.Forms.Cursors.Default;
			this._usersDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this._usersDataGrid.GridColor = System.Drawing.SystemColors.ControlLightLight;
			this._usersDataGrid.Location = new System.Drawing.Point(402, 3);
			this._usersDataGrid.MultiSelect = false;
			this._usersDataGrid.Name = "_usersDataGrid";
			this._usersDataGrid.ReadOnly = true;
			this._usersDataGrid.RowHeadersVisible = false;
			this._usersDataGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this._usersDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this._usersDataGrid.Size = new System.Drawing.Size(119, 90);
			this._usersDataGrid.TabIndex = 4;
			// 
			// Users
			// 
			this.Users.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Users.HeaderText = "User";
			this.Users.Name = "Users";
			this.Users.ReadOnly = true;
			this.Users.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.htmlPanel);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(3, 3);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(393, 90);
			this.panel1.TabIndex = 5;
			// 
			// htmlPanel
			// 
			this.htmlPanel.AutoScroll = true;
			this.htmlPanel.AvoidGeometryAntialias = false;
			this.htmlPanel.AvoidImagesLateLoading = false;
			this.htmlPanel.BackColor = System.Drawing.SystemColors.Window;
			this.htmlPanel.BaseStylesheet = null;
			this.htmlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.htmlPanel.Location = new System.Drawing.Point(0, 0);
			this.htmlPanel.Name = "htmlPanel";
			this.htmlPanel.Size = new System.Drawing.Size(393, 90);
			this.htmlPanel.TabIndex = 6;
			// 
			// ChatView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._chatsTableLayout);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this._searchTableLayout);
			this.MinimumSize = new System.Drawing.Size(420, 150);
			this.Name = "ChatView";
			this.Padding = new System.Windows.Forms.Padding(3);
			this.Size = new System.Drawing.Size(530, 150);
			this._searchTableLayout.ResumeLayout(false);
			this._searchTableLayout.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this._chatsTableLayout.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._usersDataGrid)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.Windows.Forms.TableLayoutPanel _searchTableLayout;
		private System.Windows.Forms.ComboBox _searchField;
		private System.Windows.Forms.TextBox _searchText;
		private System.Windows.Forms.ComboBox _searchOperator;
		private System.Windows.Forms.Button _searchButton;
		private System.Windows.Forms.ComboBox _searchLimit;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.TextBox _chat;
		private System.Windows.Forms.Button _sendChat;
		private System.Windows.Forms.TableLayoutPanel _chatsTableLayout;
		private System.Windows.Forms.DataGridView _usersDataGrid;
		private System.Windows.Forms.DataGridViewTextBoxColumn Users;
		private System.Windows.Forms.Button buttonClear;
		private System.Windows.Forms.Button buttonRefresh;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Renders the chat HTML; the chat methods use it to marshal calls to the UI thread.
		/// </summary>
		private HtmlRenderer.HtmlPanel htmlPanel;
	}
}
