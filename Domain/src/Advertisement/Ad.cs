/*
 * Persistable ad record whose CopyFilesTo copies its preview and full content files from the
 * relative "ads" folder into a given folder.
 */
using System;
using System.IO;
using Domain.Core;

namespace Domain.Advertisement
{
	/// <summary>
	/// Рекламный контент
	/// </summary>
	[Serializable]
	public class Ad : PersistableEntity
	{
		public virtual string Name { get; set; }

		public virtual string PreviewContentName { get; set; }
		
		public virtual string FullContentName { get; set; }

		public virtual void CopyFilesTo(string dir)
		{
			// A null file name skips that copy, and an existing target file is overwritten.
			if (PreviewContentName != null)
				File.Copy(Path.Combine("ads", PreviewContentName), Path.Combine(dir, PreviewContentName), true);

			if (FullContentName != null)
				File.Copy(Path.Combine("ads", FullContentName), Path.Combine(dir, FullContentName), true);
		}

	}
}
