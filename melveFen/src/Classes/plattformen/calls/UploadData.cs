/*
 * Holds one read-only upload part: a name and an upload type, plus either a number or a byte
 * payload with an optional file name.
 */
namespace melveFen.Classes.plattformen.calls
{
    public class UploadData
    {
        private readonly UploadDataType _uploadType;

        private readonly string _name;

        private readonly string _filename;

        private readonly byte[] _data;

        private readonly int _number;

        /// <summary>
        /// Number-only form: Data and Filename stay null.
        /// </summary>
        public UploadData(string name, int number, UploadDataType uploadType)
        {
            _name = name;
            _number = number;
            _uploadType = uploadType;
        }

        /// <summary>
        /// Payload without a file name: Filename stays null and Number stays 0.
        /// </summary>
        public UploadData(string name, byte[] data, UploadDataType uploadType)
        {
            _name = name;
            _data = data;
            _uploadType = uploadType;
        }

        /// <summary>
        /// Full form: Number stays 0, since no constructor sets both a number and data.
        /// </summary>
        public UploadData(string name, string filename, byte[] data, UploadDataType uploadType)
        {
            _name = name;
            _filename = filename;
            _data = data;
            _uploadType = uploadType;
        }

        public string Name => _name;

        public string Filename => _filename;

        public byte[] Data => _data;

        public UploadDataType UploadType => _uploadType;

        public int Number => _number;
    }
}
