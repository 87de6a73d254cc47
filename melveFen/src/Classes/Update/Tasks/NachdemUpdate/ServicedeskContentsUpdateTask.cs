/*
 * Re-saves the bFile contents of every tFile row whose kFileTyp is 122 on one batched connection.
 * Keys are loaded first, and for each small group of them the bytes are read through
 * FileReadEntity. They are then copied into FileWriteEntity objects and written back, so they pass
 * through the converter declared on FileWriteEntity.bFile. Three entity classes map the same table
 * so that reading and writing can use different column handling.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Linq;
using CYLATRO.Data.EntityContext.AdvancedSearch;
using CYLATRO.Database;
using CYLATRO.Database.Annotations;
using CYLATRO.Database.Entities;
using melveFen.Classes.Update.Interface;
using lanvaFen.Linq;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    // ReSharper disable once UnusedType.Global
    internal class ServicedeskContentsUpdateTask : IPostVersionedUpdateTask
    {
        /// <summary>
        /// int.MinValue is the smallest possible Sort value, so no other task can declare a lower
        /// one.
        /// </summary>
        public int Sort => int.MinValue;

        public Version StartVersion => new Version(1, 6, 29, 0);

        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            var parameterBuilder = new ErweiterteSucheParameterBuilder();
            using (var dbConn = DbConnectionManager.Current.GetDatabaseConnection().BeginBatch())
            {
                // Only keys are loaded here, since FileKeyEntity maps kFile alone; InSetsOf(5)
                // splits them into groups so each IN query below lists just a few keys.
                var entities = dbConn.FindAllWhere<FileKeyEntity>("kFileTyp = 122").InSetsOf(5);
                foreach (var entityset in entities)
                {
                    // Each key becomes a query parameter, so the IN list holds parameter names
                    // rather than literal key values; three keys give three comma-separated names.
                    var parameter = entityset.Select(x => parameterBuilder.Next(x.kFile)).ToList();
                    var parameterNames = string.Join(", ", parameter.Select(x => x.ParameterName));
                    var fileEntities = dbConn.FindAllWhere<FileReadEntity>("kFile IN (" + parameterNames + ")", parameter).Select(entity =>
                            new FileWriteEntity
                            {
                                kFile = entity.kFile,
                                bFile = entity.bFile
                            })
                        .ToList();
                    // Updating inside the loop means the list passed to Update only ever holds the
                    // current group's byte arrays.
                    dbConn.Update(fileEntities);
                }
            }
        }

        [Table("tFile", Schema = "dbo")]
        internal class FileKeyEntity
        {
            [Key(), Column(nameof(kFile))]
            public int kFile { get; set; }
        }

        [Table("tFile", Schema = "dbo")]
        internal class FileReadEntity : EntityBase
        {
            [Key(), Column(nameof(kFile))]
            public int kFile { get; set; }

            [Column(nameof(bFile))]
            public byte[] bFile
            {
                get => _bFile;
                set => Set(ref _bFile, value);
            }

            private byte[] _bFile;
        }

        [Table("tFile", Schema = "dbo")]
        internal class FileWriteEntity : EntityBase
        {
            [Key(), Column(nameof(kFile))]
            public int kFile { get; set; }

            [Column(nameof(bFile)), Converter(typeof(CYLATRO.Database.Converter.ByteArrayObfuscationConverter))]
            public byte[] bFile
            {
                get => _bFile;
                set => Set(ref _bFile, value);
            }

            private byte[] _bFile;
        }
    }

}
