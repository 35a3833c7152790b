/*
 * Carries one IMetadata instance to event handlers, exposed read-only through Metadata.
 */
using SYDENOR.Models.Interfaces;
using System;


namespace SYDENOR.Utils.Arguments
{
    public class MetadataEventArgs : EventArgs
    {
        private IMetadata _md;

        public MetadataEventArgs(IMetadata md)
        {
            _md = md;
        }
        public IMetadata Metadata => _md;
    }
}
