using System;
using Xamarin.Forms;

namespace Lorrotra
{
	/// <summary>
	/// Wraps one child so it can be pinch-zoomed and, once zoomed, dragged; x and y hold the
	/// translation kept between gestures.
	/// </summary>
	public class PinchAndPanContainer : ContentView
	{
		bool isPanEnabled;
		double x, y;
		PanGestureRecognizer panGesture;

		bool isPinchToZoomEnabled;
		PinchGestureRecognizer pinchGesture;

		public Command DisableGestureRecognizersCommand { get; set; }
		public Command EnableGestureRecognizersCommand { get; set; }

		double currentScale = 1;
		double startScale = 1;

		public PinchAndPanContainer()
		{
			panGesture = new PanGestureRecognizer();
			panGesture.PanUpdated += OnPanUpdated;
			// Pan starts off so an unzoomed page leaves drag gestures to its parent.
			IsPanEnabled = false;

			pinchGesture = new PinchGestureRecognizer();
			pinchGesture.PinchUpdated += OnPinchUpdated;
			IsPinchToZoomEnabled = true;
		}

		/// <summary>
		/// Pinch always stays on; pan is on only while the scale differs from 1.
		/// </summary>
		void HandleZoomChange()
		{
			if (IsZoomed)
			{
				IsPinchToZoomEnabled = true;
				IsPanEnabled = true;
			}
			else
			{
				IsPinchToZoomEnabled = true;
				IsPanEnabled = false;
			}
		}

		public bool IsPanEnabled
		{
			get => isPanEnabled;
			set
			{
				if (value)
				{
					if (!GestureRecognizers.Contains(panGesture))
						GestureRecognizers.Add(panGesture);

					// Turning pan on asks the host to stop its own gestures, so the two drags do
					// not compete.
					if (DisableGestureRecognizersCommand != null && DisableGestureRecognizersCommand.CanExecute(null))
						DisableGestureRecognizersCommand.Execute(null);

					isPanEnabled = true;
				}
				else
				{
					// A loop, so every copy of the recognizer is removed, not just the first.
					while (GestureRecognizers.Contains(panGesture))
						GestureRecognizers.Remove(panGesture);

					if (EnableGestureRecognizersCommand != null && EnableGestureRecognizersCommand.CanExecute(null))
						EnableGestureRecognizersCommand.Execute(null);

					isPanEnabled = false;
				}
			}
		}

		void OnPanUpdated(object sender, PanUpdatedEventArgs e)
		{
			switch (e.StatusType)
			{
				case GestureStatus.Running:

					// Unzoomed, the limit is the screen size, so content larger than the screen
					// can still be dragged.
					double boundsX = IsZoomed ? Content.Width * currentScale : App.ScreenWidth;
					double boundsY = IsZoomed ? Content.Height * currentScale : App.ScreenHeight;

					// Translation stays between 0 and minus the overflow, so the content's left
					// edge never moves right of the container.
					Content.TranslationX = Math.Max(Math.Min(0, x + e.TotalX), -Math.Abs(Content.Width - boundsX));
					Content.TranslationY = Math.Max(Math.Min(0, y + e.TotalY), -Math.Abs(Content.Height - boundsY));
					break;

				// Running uses TotalX from the gesture start, so the base offset is only updated
				// when the pan ends.
				case GestureStatus.Completed:
					// Store the translation applied during the pan
					x = Content.TranslationX;
					y = Content.TranslationY;
					break;
			}
		}

		public bool IsPinchToZoomEnabled
		{
			get => isPinchToZoomEnabled;
			set
			{
				if (value)
				{
					if (!GestureRecognizers.Contains(pinchGesture))
						GestureRecognizers.Add(pinchGesture);


					isPinchToZoomEnabled = true;
				}
				else
				{
					while (GestureRecognizers.Contains(pinchGesture))
						GestureRecognizers.Remove(pinchGesture);


					isPinchToZoomEnabled = false;
				}
			}
		}

		/// <summary>
		/// Exact comparison; any scale other than exactly 1 counts as zoomed.
		/// </summary>
		public bool IsZoomed => !currentScale.Equals(1);

		void OnPinchUpdated(object sender, PinchGestureUpdatedEventArgs e)
		{
			if (e.Status == GestureStatus.Started)
			{
				// Pan is off during a pinch so both recognizers do not move the content at once.
				IsPanEnabled = false;

				// Store the current scale factor applied to the wrapped user interface element, 
				// and zero the components for the center point of the translate transform.
				startScale = Content.Scale;
				// With a top-left anchor, the translation alone decides which point stays under
				// the fingers.
				Content.AnchorX = 0;
				Content.AnchorY = 0;
			}
			if (e.Status == GestureStatus.Running)
			{
				// Calculate the scale factor to be applied.
				currentScale += (e.Scale - 1) * startScale;
				// Never below 1: the content cannot shrink smaller than its layout size.
				currentScale = Math.Max(1, currentScale);

				// The ScaleOrigin is in relative coordinates to the wrapped user interface element,
				// so get the X pixel coordinate.
				double renderedX = Content.X + x;
				double deltaX = renderedX / Width;
				double deltaWidth = Width / (Content.Width * startScale);
				// Example: Width 400, Content.Width 400, startScale 1, rendered X 0 and
				// ScaleOrigin.X 0.5 give originX 0.5.
				double originX = (e.ScaleOrigin.X - deltaX) * deltaWidth;

				// The ScaleOrigin is in relative coordinates to the wrapped user interface element,
				// so get the Y pixel coordinate.
				double renderedY = Content.Y + y;
				double deltaY = renderedY / Height;
				double deltaHeight = Height / (Content.Height * startScale);
				double originY = (e.ScaleOrigin.Y - deltaY) * deltaHeight;

				// Calculate the transformed element pixel coordinates.
				double targetX = x - (originX * Content.Width) * (currentScale - startScale);
				double targetY = y - (originY * Content.Height) * (currentScale - startScale);

				// Apply translation based on the change in origin.
				Content.TranslationX = targetX.Clamp(-Content.Width * (currentScale - 1), 0);
				Content.TranslationY = targetY.Clamp(-Content.Height * (currentScale - 1), 0);

				// Apply scale factor
				Content.Scale = currentScale;
			}
			if (e.Status == GestureStatus.Completed)
			{
				// Store the translation delta's of the wrapped user interface element.
				IsPanEnabled = true;
				x = Content.TranslationX;
				y = Content.TranslationY;
				HandleZoomChange();
			}
		}
	}
}
