/*
 * Exposes the domain objects currently selected in a control.
 */
namespace VelroRa.View.UserControls
{
    using System.Collections.Generic;

    using VelroRa.Core.Domain;

    public interface IStateControl
    {
        IList<IDomainObject> CurrentSelectedList { get;}
    }
}
