/*
 * Records when a frame was worked on; Description shows the frame name with the local hour and
 * minute, such as "Main (14:05)".
 */
using System;
using VelroRa.Core.Domain;

namespace VelroRa.Core.Presenter.Dto
{
    public class Activity
    {
        public Activity(Frame frame)
        {
            Created = DateTime.Now;
            Frame = frame;
        }

        public DateTime Created { get; set; }

        public string Description
        {
            get { return Frame.Name + " ("+ Created.ToString("HH:mm") + ")" ; }
        }

        public Frame Frame { get; set; }
    }

}
