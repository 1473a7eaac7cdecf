/*
 * Presenter for inserting or editing a frame: it shows the view, validates and saves a
 * FrameOptionsDto, exposes the current frame, and signals creation or update.
 */
using System;
using VelroRa.Core.Domain;
using VelroRa.Core.Service;

namespace VelroRa.Core.Presenter {
	public interface IFramePresenter: IPresenter{
		Frame CurrentFrame { get; }
		event Action FrameCreated;
		event Action FrameUpdated;
		void ShowInsertFrame();
		void ShowEditFrame( Frame frame );
		void SaveFrame( FrameOptionsDto dto );
		bool ValidateFrame( FrameOptionsDto dto );
	}
}
