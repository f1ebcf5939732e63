/*
 * Describes an aspect holding a file, stored as a name plus raw bytes. Its view is always built
 * with FileSelectionBuildStrategy, whatever the container. Both the description and FileContent
 * are marked Serializable.
 */
using System;

namespace NMagritte.Descriptions
{
    [Serializable]
    public class FileContentDescription<TEntity> : ReferenceDescription<TEntity, FileContent>, IFileContentDescription
    {
        public FileContentDescription()
        {
            // Every instance starts with this fixed text as its EmptyValueName.
            EmptyValueName = "Выберите файл";
        }

        public override IDescription Copy()
        {
            return base.Copy();
        }

        public override AspectDescription<TEntity, FileContent> CreateNewInstance()
        {
            return new FileContentDescription<TEntity>();
        }

        public override BuildStrategies.IBuildStrategy PreferredBuildStrategyOn(Views.IViewContainer container)
        {
            return DefaultBuildStrategy();
        }

        public override BuildStrategies.IBuildStrategy DefaultBuildStrategy()
        {
            return new BuildStrategies.FileSelectionBuildStrategy { Description = this };
        }
    }

    [Serializable]
    public class FileContent
    {
        public string Name { get; set; }

        public byte[] Bytes { get; set; }
    }
}
