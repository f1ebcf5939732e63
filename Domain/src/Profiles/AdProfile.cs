/*
 * Links an ad to an ad type with a display duration, defaulting to 60 seconds. CopyFilesTo places
 * the ad's files in a subdirectory named after the type.
 */
using System;
using System.IO;
using Domain.Advertisement;
using Domain.Core;

namespace Domain.Profiles
{
    [Serializable]
    public class AdProfile : PersistableEntity
    {
        public static readonly int DefaultDurationSeconds = 60;

        public AdProfile()
        {
            DurationSeconds = DefaultDurationSeconds;
        }

        public virtual Ad Ad { get; set; }
        public virtual int DurationSeconds { get; set; }
        
        public virtual AdType AdType { get; set; }
        public virtual int SettingsId { get; set; }

        /// <summary>
        /// Given cfgs/5/interface\adver and a type named banner, the files end up in that folder's
        /// banner subdirectory, created if missing.
        /// </summary>
        public virtual void CopyFilesTo(string dir)
        {
            string _typedDir = Path.Combine(dir, AdType.Name);
            if (!Directory.Exists(_typedDir))
            {
                Directory.CreateDirectory(_typedDir);
            }

            Ad.CopyFilesTo(_typedDir);
        }
    }
}
