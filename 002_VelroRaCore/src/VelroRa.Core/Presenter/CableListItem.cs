using System;
using VelroRa.Core.Domain;

namespace VelroRa.Core.Presenter
{
    public class CableListItem
    {
        public string CableName { get; set; }

        public string Diameter { get; set; }

        public string CableType { get; set; }

        /// <summary>
        /// Qualified as Domain.CableType because the string property CableType hides the type name
        /// inside this class.
        /// </summary>
        public Domain.CableType ModuleType { get; set; }

       
        public CableListModuleSizeValue ModuleSize { get; set; }

        /// <summary>
        /// FrameName associated with the cable
        /// </summary>
        public String FrameName { get; set; }
        /// <summary>
        /// Window associated with the cable
        /// </summary>
        public string Window { get; set; }

        public bool IsDeleted { get; set; }
        
        /// <summary>
        /// These reference model objects; a null CableReference marks the row as a new cable, see
        /// IsNew.
        /// </summary>
        public Frame FrameReference { get; set; }

        public Cable CableReference { get; set; }

        /// <summary>
        /// Is the cable data valid.
        /// </summary>
        public bool IsValid { get; set; }

        /// <summary>
        /// Is the cable new or does it already exist in the model
        /// </summary>
        public bool IsNew()
        {
            return CableReference == null;
        }
    }
}
