using System;

namespace PellaLix.UI
{
    /// <summary>
    /// A user control that a hub finds by its identifier
    /// </summary>
    public interface IParametersUserControl
    {
        /// <summary>
        /// Gets or sets control identifier
        /// </summary>
        Guid ControlIdentifier { get; set; }
    }
}
