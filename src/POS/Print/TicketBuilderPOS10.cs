/*
 * Builds the text of a receipt's middle and bottom sections. GetContent writes three localized
 * column titles padded to widths from m_nColCharWidth, then a light separator, one formatted line
 * per row of m_info.DataPosDetail, a second separator and the total text. GetBottom returns
 * GetBottom2. Each framework call (DataTable row access, StringBuilder append, LangManage lookup,
 * string.Format) goes through a static helper typed on object, so results are cast back where they
 * are used. Both constructors call InitializeRuntime before returning.
 */
using System.Data;
using System.Runtime.CompilerServices;
using System.Text;

namespace obriTro.POS.Print;

public class TicketBuilderPOS10 : TicketBuilderPOS
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public TicketBuilderPOS10(obriTro.Data.Model.PosInfo info) : base(info)
	{
		InitializeRuntime();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public TicketBuilderPOS10()
	{
		InitializeRuntime();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override string GetContent()
	{
		StringBuilder e = new StringBuilder();
		// Titles are looked up through LangManage.Instance and then padded; only the third column
		// passes true to AddBlankChar.
		Append(e, AddBlankChar((string)FindLangValue(GetLangManage(), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(245584)), m_nColCharWidth[0], false));
		Append(e, AddBlankChar((string)FindLangValue(GetLangManage(), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(245592)), m_nColCharWidth[1], false));
		Append(e, AddBlankChar((string)FindLangValue(GetLangManage(), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(245600)), m_nColCharWidth[2], true));
		Append(e, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(245608));
		Append(e, CreateLineLight());
		// The row count is read again on every pass. With no rows, the ticket still gets the
		// header, both separators and the total.
		for (int f = 0; f < GetCount(GetRows(m_info.DataPosDetail)); f++)
		{
			// The first two fields go through ToString, while the third is unboxed as double
			// before formatting, so a DBNull or any non-double value in that column throws
			// InvalidCastException.
			string m = (string)FormatLine(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(245616), GetField(GetRow(GetRows(m_info.DataPosDetail), f), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(245642)).ToString(), GetField(GetRow(GetRows(m_info.DataPosDetail), f), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(245650)).ToString(), ((double)GetField(GetRow(GetRows(m_info.DataPosDetail), f), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(245658))).ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(245666)));
			// The formatted item line goes through SplitOneLine before it is appended, and a fixed
			// string is appended after each item.
			m = SplitOneLine(m);
			Append(e, m);
			Append(e, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(245678));
		}
		Append(e, CreateLineLight());
		Append(e, GetTotalText(this));
		return e.ToString();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override string GetBottom()
	{
		return (string)GetBottomText(this);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void InitializeRuntime()
	{
		b.s.DycTmKFzxfyX4();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetLangManage()
	{
		return LangManage.Instance;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object FindLangValue(object e, object f)
	{
		return ((LangManage)e).FindValue((string)f);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object Append(object e, object f)
	{
		return ((StringBuilder)e).Append((string)f);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetRows(object e)
	{
		return ((DataTable)e).Rows;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetRow(object e, int f)
	{
		return ((DataRowCollection)e)[f];
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetField(object e, object f)
	{
		return ((DataRow)e)[(string)f];
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object FormatLine(object e, object f, object m, object o)
	{
		return string.Format((string)e, f, m, o);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static int GetCount(object e)
	{
		// DataRowCollection derives from InternalDataCollectionBase, so this reads the row count
		// of whatever GetRows returns.
		return ((InternalDataCollectionBase)e).Count;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetTotalText(object e)
	{
		// The cast means only a TicketBuilderPOS10 instance is accepted; any other object throws
		// InvalidCastException.
		return ((TicketBuilderPOS10)e).GetTotal();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetBottomText(object e)
	{
		return ((TicketBuilderPOS10)e).GetBottom2();
	}
}
