/*
 * Declares operations on spare block types, which are represented by SpareBlockTypeDto. It lists
 * the types used for filling and the types valid for insertion. It creates a SpareBlock from a
 * type or changes an existing block to another type. A type can be found by width, height,
 * specification and data type, or by a key string. It also returns a default type and saves a
 * block as the default settings.
 */
using System.Collections.Generic;
using VelroRa.Core.Domain;

namespace VelroRa.Core.Service
{
    public interface ISpareBlockService
    {
        IList<SpareBlockTypeDto> GetSpareBlocksToFillWith();

        IList<SpareBlockTypeDto> GetValidSpareBlockTypesForInsertion();

        /// <summary>
        /// Creates a new SpareBlock instance for the given type
        /// </summary>
        /// <param name="type">The type</param>
        /// <returns>The new SpareBlock instance</returns>
        SpareBlock CreateSpareBlockFromType(SpareBlockTypeDto type);

        void UpdateSpareBlockToType(SpareBlock spareBlock, SpareBlockTypeDto newType);

        SpareBlockTypeDto GetTypeFromSpareBlockWithFallback(SpareBlock spareBlock);

        SpareBlockTypeDto GetDefaultSpareBlockType();

        SpareBlockTypeDto GetType(int width, int height, string specification, SpareBlockDataType dataType);
        SpareBlockTypeDto GetTypeByKey(string key);

        void SaveSpareBlockAsDefaultSettings(SpareBlock spareBlock);
    }
}
