using DevExpress.Xpf.Charts;
using d = System.Drawing;

namespace DevExpress.DashboardXpf.Internal {
	/// <summary>
	/// The DataContext of the Grid that CardLayoutBehavior is attached to.
	/// </summary>
	public interface ICardLayoutData {
		void OnAttached(CardLayoutBehavior behavior);
	}
	/// <summary>
	/// The view model of a card, gauge or pie item, read by CardsPanel.
	/// </summary>
	public interface IKpiItemViewModel {
		ICardArranger Arranger { get; }
		/// <summary>
		/// Called once the first card is measured, with its size as the cell size.
		/// </summary>
		void Update(d.Size cellSize, int itemsCount);
	}
	/// <summary>
	/// Places the cards of an item in virtual coordinates, cell by cell.
	/// </summary>
	public interface ICardArranger {
		d.Size ItemSize { get; }
		d.Rectangle CalcCardBounds(int index);
		d.Size GetVirtualSize(d.Size viewportSize);
		int GetHitCellIndex(d.Point point);
	}
	public interface IPieItemViewModel : IKpiItemViewModel {
		bool HasLabels { get; }
	}
	/// <summary>
	/// Kept in a pie series point's Tag; PiePointPresenter hands it the point's presentation data.
	/// </summary>
	public interface IPiePointItem {
		SeriesPointPresentationData Presentation { get; set; }
	}
	public enum GaugeViewType {
		CircularFull,
		CircularHalf,
		CircularThreeFourth,
		LinearHorizontal,
		LinearVertical
	}
}
