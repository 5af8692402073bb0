/*
 * Virtualizes a grid of equally sized cards for an items control and does its own scrolling
 * through IScrollInfo. During measure it asks the view model's Arranger which cell lies under the
 * current offsets, realizes containers for the cells that fit in the viewport, and removes every
 * other container. During arrange it places each container at the bounds the Arranger reports,
 * shifted by the scroll offsets. The first handled container's desired size is passed once to the
 * view model, and the Arranger's resulting virtual size becomes the scroll extent. Each offset
 * setter clamps and, on change, invalidates measure, so scrolling drives realization.
 */
namespace DevExpress.DashboardXpf.Internal
{
    using DevExpress.Mvvm.Native;
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using d = System.Drawing;

    public class CardsPanel : VirtualizingPanel, IScrollInfo
    {
        /// <summary>
        /// Pixels moved per mouse wheel call in any direction, three times a line step.
        /// </summary>
        private const double _mouseWheelDelta = 48.0;
        /// <summary>
        /// Pixels moved by each LineUp, LineDown, LineLeft or LineRight call.
        /// </summary>
        private const double _scrollLineDelta = 16.0;
        /// <summary>
        /// Scrollable content size, set only by VerifyScrollData from the Arranger's virtual size.
        /// </summary>
        private Size _Extent;
        /// <summary>
        /// Unbounded size used by the base MeasureChild so a card reports its natural size.
        /// </summary>
        private static Size InfiniteSize = new Size(double.PositiveInfinity, double.PositiveInfinity);
        /// <summary>
        /// Scroll position in content coordinates; the setters and VerifyScrollData keep each axis
        /// between 0 and extent minus viewport.
        /// </summary>
        private Vector _Offset;
        private Size _Viewport;
        /// <summary>
        /// True once a card's size has been handed to the view model; until then measure cannot ask
        /// for card bounds, so it realizes cards without edge checks.
        /// </summary>
        private bool cellSizeCalculated;
        /// <summary>
        /// Null means ItemsCount must recount the source on its next read.
        /// </summary>
        private int? itemsCount;
        /// <summary>
        /// Item indices kept by the latest measure; CleanUpItems removes every container whose
        /// index is not listed.
        /// </summary>
        private List<int> visibleIndices;

        /// <summary>
        /// Places each realized container at its card bounds minus the scroll offsets, e.g. a card
        /// at (300, 200) with offsets (100, 50) is arranged at (200, 150).
        /// </summary>
        protected override Size ArrangeOverride(Size finalSize)
        {
            if (this.ViewModel == null)
            {
                return base.ArrangeOverride(finalSize);
            }
            UIElementCollection internalChildren = InternalChildren;
            for (int i = 0; i < internalChildren.Count; i++)
            {
                UIElement child = internalChildren[i];
                if (child != null)
                {
                    // The container's item index, not its child position, picks the card, because
                    // children are appended in realization order.
                    int index = ItemsControl.GetItemsOwner(this).ItemContainerGenerator.IndexFromContainer(child);
                    d.Rectangle rectangle = this.ViewModel.Arranger.CalcCardBounds(index);
                    child.Arrange(new Rect(rectangle.Left - this.HorizontalOffset, rectangle.Top - this.VerticalOffset, rectangle.Width, rectangle.Height));
                    (child as FrameworkElement).MaxWidth = rectangle.Width;
                }
            }
            // Reports the whole offered size whatever the card positions.
            return finalSize;
        }

        /// <summary>
        /// Line moves step by 16 pixels; the setters clamp to the scroll range.
        /// </summary>
        public void LineDown()
        {
            SetVerticalOffset(VerticalOffset + _scrollLineDelta);
        }

        public void LineLeft()
        {
            SetHorizontalOffset(this.HorizontalOffset - _scrollLineDelta);
        }

        public void LineRight()
        {
            SetHorizontalOffset(this.HorizontalOffset + _scrollLineDelta);
        }

        public void LineUp()
        {
            SetVerticalOffset(this.VerticalOffset - _scrollLineDelta);
        }

        private void LinkContainerToItem(DependencyObject container, object item)
        {
            container.SetValue(FrameworkElement.DataContextProperty, item);
        }

        /// <summary>
        /// Scrolls just enough to show a rectangle of a descendant visual and returns the part of
        /// it then visible, in viewport coordinates. Empty rects, null visuals, the panel itself
        /// and visuals outside its tree give Rect.Empty without scrolling.
        /// </summary>
        public Rect MakeVisible(System.Windows.Media.Visual visual, Rect rectangle)
        {
            if (rectangle.IsEmpty || visual == null || visual == this || !base.IsAncestorOf(visual))
            {
                return Rect.Empty;
            }
            // The target rect is given in the visual's own coordinates; this puts it in the panel's.
            rectangle = visual.TransformToAncestor(this).TransformBounds(rectangle);
            Rect viewport = new Rect(this.HorizontalOffset, this.VerticalOffset, this.ViewportWidth, this.ViewportHeight);
            // Moves the target rect into virtual coordinates, matching the viewport.
            rectangle.X += viewport.X;
            rectangle.Y += viewport.Y;
            // Each axis is solved separately; ComputeScrollOffset keeps the current offset when
            // the target already fits.
            viewport.X = ComputeScrollOffset(viewport.Left, viewport.Right, rectangle.Left, rectangle.Right);
            viewport.Y = ComputeScrollOffset(viewport.Top, viewport.Bottom, rectangle.Top, rectangle.Bottom);
            SetHorizontalOffset(viewport.X);
            SetVerticalOffset(viewport.Y);
            // Keeps only the part of the target inside the new viewport, then shifts it back to
            // viewport-relative coordinates.
            rectangle.Intersect(viewport);
            rectangle.X -= viewport.X;
            rectangle.Y -= viewport.Y;
            return rectangle;
        }

        /// <summary>
        /// Wheel moves step by 48 pixels.
        /// </summary>
        public void MouseWheelDown()
        {
            SetVerticalOffset(VerticalOffset + _mouseWheelDelta);
        }

        public void MouseWheelLeft()
        {
            SetHorizontalOffset(this.HorizontalOffset - _mouseWheelDelta);
        }

        public void MouseWheelRight()
        {
            SetHorizontalOffset(this.HorizontalOffset + _mouseWheelDelta);
        }

        public void MouseWheelUp()
        {
            SetVerticalOffset(this.VerticalOffset - _mouseWheelDelta);
        }

        /// <summary>
        /// The base version ignores constraint and measures at infinite size; subclasses override
        /// this to measure at a fixed size.
        /// </summary>
        protected virtual void MeasureChild(UIElement child, Size constraint)
        {
            child.Measure(InfiniteSize);
        }

        /// <summary>
        /// Realizes containers for the cells overlapping the viewport and removes the rest. When a
        /// card lies past the right edge the scan restarts one card height lower; past the bottom
        /// edge, one card width right. It stops when the probe point leaves the viewport, reaches a
        /// visited cell, or items run out.
        /// </summary>
        protected override Size MeasureOverride(Size constraint)
        {
            if (this.ViewModel == null)
            {
                return base.MeasureOverride(constraint);
            }
            System.Drawing.Size size = new System.Drawing.Size();
            this.visibleIndices = new List<int>();
            UIElementCollection internalChildren = InternalChildren;
            bool pastRightEdge = false;
            bool pastBottomEdge = false;
            bool noMoreItems = false;
            // With a known cell size the extent and offsets are refreshed before scanning, so the
            // scan uses the clamped offsets.
            if (this.cellSizeCalculated)
            {
                size = this.ViewModel.Arranger.GetVirtualSize(new System.Drawing.Size((int) constraint.Width, (int) constraint.Height));
                VerifyScrollData(constraint, new Size(size.Width, size.Height));
            }
            // Probe point in content coordinates; each outer pass starts a forward run from the
            // cell under it.
            int verticalOffset = (int) VerticalOffset;
            int horizontalOffset = (int) HorizontalOffset;
            // With no items nothing is realized, and CleanUpItems then removes every container.
            while ((verticalOffset <= (VerticalOffset + constraint.Height)) && ((horizontalOffset <= (HorizontalOffset + constraint.Width)) && (this.ItemsCount > 0)))
            {
                int lastIndex = this.ItemsCount - 1;
                int firstVisibleIndex = this.GetFirstVisibleIndex(horizontalOffset, verticalOffset);
                // A visited index means the probe landed on a run already handled; an index at or
                // past the count means the probe is beyond the last card.
                if (this.visibleIndices.Contains(firstVisibleIndex) || (this.ItemsCount <= firstVisibleIndex))
                {
                    break;
                }
                IItemContainerGenerator generator = base.ItemContainerGenerator;
                GeneratorPosition startPos = generator.GeneratorPositionFromIndex(firstVisibleIndex);
                int itemIndex = 0;
                if (noMoreItems)
                {
                    break;
                }
                pastBottomEdge = pastRightEdge = false;
                // allowStartAtRealizedItem is true, so containers already realized are returned
                // again instead of being skipped.
                using (IDisposable disposable = generator.StartAt(startPos, GeneratorDirection.Forward, true))
                {
                    // Walks forward from the first visible index, at most up to the last item.
                    while (itemIndex <= (lastIndex - firstVisibleIndex))
                    {
                        // Edge checks need card bounds, so before the cell size is known the first
                        // card is realized unconditionally.
                        if (this.cellSizeCalculated)
                        {
                            d.Rectangle cardRect = this.ViewModel.Arranger.CalcCardBounds(firstVisibleIndex + itemIndex);
                            // E.g. with horizontal offset 0 and constraint width 500, a card at
                            // left 600 ends this run, while one at left 400 is still realized.
                            if ((HorizontalOffset + constraint.Width) < cardRect.Left)
                            {
                                pastRightEdge = true;
                            }
                            if ((VerticalOffset + constraint.Height) < cardRect.Top)
                            {
                                pastBottomEdge = true;
                            }
                            // Past the right edge: the probe returns to the left edge and moves
                            // one card height down for the next pass.
                            if (pastRightEdge)
                            {
                                horizontalOffset = (int) HorizontalOffset;
                                verticalOffset += this.ViewModel.Arranger.ItemSize.Height;
                                break;
                            }
                            // Past the bottom edge: the probe moves one card width right and back
                            // to the top edge.
                            if (pastBottomEdge)
                            {
                                horizontalOffset += this.ViewModel.Arranger.ItemSize.Width;
                                verticalOffset = (int) VerticalOffset;
                                break;
                            }
                        }
                        // Recorded before generating, so CleanUpItems keeps this index even when
                        // no container comes back.
                        this.visibleIndices.Add(firstVisibleIndex + itemIndex);
                        bool newlyRealized;
                        // newlyRealized says whether the returned container still has to be added,
                        // prepared and measured.
                        UIElement element = generator.GenerateNext(out newlyRealized) as UIElement;
                        // No container means the generator has no more items; the flag ends the
                        // outer loop as well.
                        if (element == null)
                        {
                            noMoreItems = true;
                            break;
                        }
                        if (newlyRealized)
                        {
                            // The container joins the children before it is prepared and measured.
                            AddInternalChild(element);
                            generator.PrepareItemContainer(element);
                            this.MeasureChild(element, constraint);
                        }
                        if (this.ItemsCount <= (firstVisibleIndex + itemIndex++))
                        {
                            noMoreItems = true;
                            break;
                        }
                        // The first measured container sets the cell size for every card. This
                        // stays until a Reset, Add or Remove clears cellSizeCalculated.
                        if (!this.cellSizeCalculated)
                        {
                            this.cellSizeCalculated = true;
                            // The desired size is truncated to whole pixels; extent and offsets
                            // are then recomputed, and later cards in this same run get edge
                            // checks.
                            this.ViewModel.Update(new System.Drawing.Size((int) element.DesiredSize.Width, (int) element.DesiredSize.Height), this.ItemsCount);
                            size = this.ViewModel.Arranger.GetVirtualSize(new System.Drawing.Size((int) constraint.Width, (int) constraint.Height));
                            VerifyScrollData(constraint, new Size(size.Width, size.Height));
                        }
                    }
                }
            }
            // Runs after the scan so containers of cells that left the view, or of removed items,
            // are dropped.
            this.CleanUpItems();
            // The panel takes all the space it is offered, and its extent along an unbounded side.
            // Its content size is reported through the scroll extent.
            return new Size(double.IsInfinity(constraint.Width) ? this.ExtentWidth : constraint.Width, double.IsInfinity(constraint.Height) ? this.ExtentHeight : constraint.Height);
        }

        protected override void OnClearChildren()
        {
            base.OnClearChildren();
        }

        protected override void OnItemsChanged(object sender, ItemsChangedEventArgs args)
        {
            base.OnItemsChanged(sender, args);
            // A Reset, Add or Remove clears the cached count and cell size, so the next measure
            // updates the Arranger with the new count. Replace and Move keep the cached ItemsCount.
            if (args.Action == NotifyCollectionChangedAction.Reset || args.Action == NotifyCollectionChangedAction.Add || args.Action == NotifyCollectionChangedAction.Remove)
            {
                this.ResetCaches();
            }
        }

        /// <summary>
        /// After this, ItemsCount recounts, and the next measure takes the cell size from the first
        /// card it handles.
        /// </summary>
        private void ResetCaches()
        {
            this.itemsCount = null;
            this.cellSizeCalculated = false;
        }

        /// <summary>
        /// Page moves step by one viewport size.
        /// </summary>
        public void PageDown()
        {
            SetVerticalOffset(this.VerticalOffset + this.ViewportHeight);
        }

        public void PageLeft()
        {
            SetHorizontalOffset(this.HorizontalOffset - this.ViewportWidth);
        }

        public void PageRight()
        {
            SetHorizontalOffset(this.HorizontalOffset + this.ViewportWidth);
        }

        public void PageUp()
        {
            SetVerticalOffset(this.VerticalOffset - this.ViewportHeight);
        }

        /// <summary>
        /// Clamps to 0 through extent minus viewport: extent 1000 and viewport 400 allow 0 to 600,
        /// so 700 becomes 600; content smaller than the viewport gives 0. Measure is invalidated
        /// only on a real change.
        /// </summary>
        public void SetHorizontalOffset(double offset)
        {
            offset = Math.Max(0.0, Math.Min(offset, this.ExtentWidth - this.ViewportWidth));
            if (offset != this._Offset.X)
            {
                this._Offset.X = offset;
                this.InvalidateMeasure();
            }
        }

        /// <summary>
        /// Same clamp as the horizontal setter, along the height.
        /// </summary>
        public void SetVerticalOffset(double offset)
        {
            offset = Math.Max(0.0, Math.Min(offset, this.ExtentHeight - this.ViewportHeight));
            if (offset != this.VerticalOffset)
            {
                this._Offset.Y = offset;
                this.InvalidateMeasure();
            }
        }

        protected override void BringIndexIntoView(int index)
        {
            base.BringIndexIntoView(index);
        }

        /// <summary>
        /// Asks the Arranger which cell holds the content point, turning negative results into 0;
        /// with no realized children it returns 0 whatever the point.
        /// </summary>
        private int GetFirstVisibleIndex(int horizontalOffset, int verticalOffset)
        {
            if (InternalChildren.Count == 0)
            {
                return 0;
            }
            return Math.Max(0, this.ViewModel.Arranger.GetHitCellIndex(new System.Drawing.Point(horizontalOffset, verticalOffset)));
        }

        /// <summary>
        /// Walks children from last to first so a removal does not shift indices still to visit.
        /// </summary>
        private void CleanUpItems()
        {
            UIElementCollection internalChildren = InternalChildren;
            IItemContainerGenerator generator = base.ItemContainerGenerator;
            for (int i = internalChildren.Count - 1; i >= 0; i--)
            {
                int index = ItemsControl.GetItemsOwner(this).ItemContainerGenerator.IndexFromContainer(internalChildren[i]);
                if (!this.visibleIndices.Contains(index))
                {
                    // An index of -1 means the container maps to no item, so only the child is
                    // removed and the generator is not asked.
                    if (index != -1)
                    {
                        GeneratorPosition position = base.ItemContainerGenerator.GeneratorPositionFromIndex(index);
                        generator.Remove(position, 1);
                    }
                    RemoveInternalChildRange(i, 1);
                }
            }
        }

        /// <summary>
        /// Stores viewport and extent, re-clamps both offsets and tells the owning ScrollViewer to
        /// refresh. An unbounded viewport side takes the extent's size, so that side cannot scroll.
        /// </summary>
        protected void VerifyScrollData(Size viewport, Size extent)
        {
            if (double.IsInfinity(viewport.Width))
            {
                viewport.Width = extent.Width;
            }
            if (double.IsInfinity(viewport.Height))
            {
                viewport.Height = extent.Height;
            }
            this._Extent = extent;
            this._Viewport = viewport;
            this._Offset.X = Math.Max(0.0, Math.Min(this._Offset.X, this.ExtentWidth - this.ViewportWidth));
            this._Offset.Y = Math.Max(0.0, Math.Min(this._Offset.Y, this.ExtentHeight - this.ViewportHeight));
            if (this.ScrollOwner != null)
            {
                this.ScrollOwner.InvalidateScrollInfo();
            }
        }

        /// <summary>
        /// Returns the new view start along one axis. With view 100..300: child 50..150 starts
        /// before and fits, giving 50; child 250..350 ends after and fits, giving 350 - 200 = 150;
        /// child 150..250 keeps 100.
        /// </summary>
        private static double ComputeScrollOffset(double topView, double bottomView, double topChild, double bottomChild)
        {
            bool startsBeforeView = topChild < topView && bottomChild < bottomView;
            bool endsAfterView = bottomChild > bottomView && topChild > topView;
            bool largerThanView = bottomChild - topChild > bottomView - topView;
            // A child inside the view, or covering it on both sides, leaves the offset unchanged.
            if (!startsBeforeView && !endsAfterView)
            {
                return topView;
            }
            // Aligns the child's start with the view's start when it comes before and fits, or
            // comes after and is larger, so its start stays visible.
            if ((startsBeforeView && !largerThanView) || (endsAfterView && largerThanView))
            {
                return topChild;
            }
            // Otherwise aligns the child's end with the view's end.
            return bottomChild - (bottomView - topView);
        }

        public bool CanHorizontallyScroll { get; set; }

        public bool CanVerticallyScroll { get; set; }

        public double ExtentHeight
        {
            get
            {
                return this._Extent.Height;
            }
        }

        public double ExtentWidth
        {
            get
            {
                return this._Extent.Width;
            }
        }

        public double HorizontalOffset
        {
            get
            {
                return this._Offset.X;
            }
        }

        /// <summary>
        /// Set by the hosting ScrollViewer; when null, VerifyScrollData skips the refresh.
        /// </summary>
        public ScrollViewer ScrollOwner { get; set; }

        public double VerticalOffset
        {
            get
            {
                return this._Offset.Y;
            }
        }

        public double ViewportHeight
        {
            get
            {
                return this._Viewport.Height;
            }
        }

        public double ViewportWidth
        {
            get
            {
                return this._Viewport.Width;
            }
        }

        /// <summary>
        /// When the DataContext is itself an element, the view model is read from that element's
        /// DataContext; null makes measure and arrange fall back to the base panel.
        /// </summary>
        protected IKpiItemViewModel ViewModel
        {
            get { return DataContext is FrameworkElement ? (DataContext as FrameworkElement).DataContext as IKpiItemViewModel : DataContext as IKpiItemViewModel; }
        }

        /// <summary>
        /// Cached until the items are reset, added or removed. A missing owner or ItemsSource counts
        /// as 0.
        /// </summary>
        public int ItemsCount
        {
            get
            {
                if (!this.itemsCount.HasValue)
                {
                    this.itemsCount = this.GetItemsCount();
                }
                return this.itemsCount.Value;
            }
        }

        /// <summary>
        /// Enumerates the whole ItemsSource each run; ItemsCount limits this to once per reset.
        /// </summary>
        private int GetItemsCount()
        {
            return ItemsControl.GetItemsOwner(this).With<ItemsControl, System.Collections.IEnumerable>(x => x.ItemsSource)
                .Return(x => Enumerable.Cast<object>(x).Count(), () => 0);
        }
    }
}
