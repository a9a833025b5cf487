using System;
using System.Windows.Forms;
using System.ComponentModel;


namespace ZenneLin
{
	public class CalteviaNumericBox : TextBox
	{
		private bool _AllowMinus;
		private bool _AllowDot;
		private bool _AllowHex;
		private string _MaxValue;

		/// <summary>
		/// 是否允許輸入負號
		/// </summary>
		[DefaultValue(false)]  
		public bool AllowMinus
		{
			get{ return _AllowMinus; }
			set{ _AllowMinus = value; }
		}

		/// <summary>
		/// 是否允許輸入小數點
		/// </summary>
		[DefaultValue(false)]  
		public bool AllowDot
		{
			get{ return _AllowDot; }
			set{ _AllowDot = value; }
		}

		[DefaultValue(false)]  
		public bool AllowHex
		{
			get{ return _AllowHex; }
			set{ _AllowHex = value; }
		}

		[DefaultValue("")]  
		public string MaxValue
		{
			get{ return _MaxValue; }
			set{ _MaxValue = value; }
		}




		protected override void WndProc(ref Message m)
		{
			// 258 is WM_CHAR and 770 is WM_PASTE. Returning before base.WndProc discards the
			// message, so the key or paste never reaches the box.
			switch (m.Msg) 
			{
				//Textbox allow only number
				case 258:
				int nChar = m.WParam.ToInt32();
				switch( nChar )
				{
					case 8: //BackSpace
					case 13://Enter
					case 48://0
					case 49:
					case 50:
					case 51:
					case 52:
					case 53:
					case 54:
					case 55:
					case 56:
					case 57://9					
						break;
					// A dot or minus is refused when it is disabled or when the text already holds
					// one.
					case 46: //.
						if( !AllowDot  )
							return;
						if( this.Text.IndexOf(".") > -1 )
							return;
						break;
					case 45: //-
						if( !AllowMinus )
							return;
						if( this.Text.IndexOf("-") > -1 )
							return;
						break;
					default:
						// Letters a–f and A–F pass only when AllowHex is set.
						if( AllowHex && nChar >= 97 && nChar <=102 )
						{
							break;
						}
						else if( AllowHex && nChar >= 65 && nChar <= 70 )
						{
							break;
						}

						else
							return;
				}
				break;

				//Textbox 禁止貼上,使用WndProc解決問題
				case 770:
				// Pasted text is scanned from the start. At the first character outside the cases
				// below, only the digits gathered so far are inserted. When every character
				// passes, the break hands the paste to the base box unchanged.
				string OriginalText = System.Convert.ToString( Clipboard.GetDataObject().GetData( DataFormats.Text ) );
				string NewText = string.Empty;
				if( OriginalText.Length > 0 ) //如果貼上的不是空字串
				{
					foreach( char c in OriginalText )//OriginalText 為貼上的字
					{
						int nFoo = System.Convert.ToInt32( c );
						switch( nFoo ) //判斷是否允許被貼上
						{
							case 48://0
							case 49:
							case 50:
							case 51:
							case 52:
							case 53:
							case 54:
							case 55:
							case 56:
							case 57://9	
								NewText += c;
								break;
							case 46: //.
								// A disallowed or repeated dot or minus drops the whole paste.
								if( !AllowDot  )
									return;
								if( this.Text.IndexOf(".") > -1 || NewText.IndexOf(".") > -1 )
									return;
								NewText += c;
								break;
							case 45: //-
								if( !AllowMinus )
									return;
								if( this.Text.IndexOf("-") > -1 || NewText.IndexOf("-") > -1 )
									return;
								NewText += c;
								break;
							default: //NewText 為被允許的貼上字 (過濾後)
								this.SelectedText  = NewText;  
								return;
						}
					}

				}
				break;
			}
			// The limit is checked after the base call so that Text already holds the new
			// character or pasted text. With MaxValue "100", typing 5 after "12" gives "125",
			// which is reset to "100".
			base.WndProc( ref m );
			//Set Max Value
			if( (m.Msg == 258 || m.Msg == 770) && _MaxValue!=null && _MaxValue.Length>0 && this.Text!="") //WM_CHAR, WM_PASTE
			{
				try{
					if( AllowDot )
					{
						if( double.Parse(this.Text) > double.Parse(_MaxValue) )
						{
							this.Text = _MaxValue;
						}
					}
					else
					{
						if( int.Parse(this.Text) > int.Parse(_MaxValue) )
						{
							this.Text = _MaxValue;
						}
					}
				}
				catch( System.FormatException e )
				{
					Console.WriteLine(e.Message);		
				}
				catch( System.OverflowException )
				{
					// More digits than the type holds: a positive number that large is past MaxValue too
					if( this.Text.IndexOf("-") < 0 )
						this.Text = _MaxValue;
				}
			}
		}

	}
}
