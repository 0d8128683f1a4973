// Stand-in server's store: one JSON file per name in the data folder (what the server was given
// and the small data set it serves). Part of stubs/ServiceStandIn.
using System.IO;
using System.Text;
using Newtonsoft.Json.Linq;

namespace ServiceStandIn
{
    public class Store
    {
        private readonly string _dir;
        private readonly object _lock = new object();

        public Store(string dir)
        {
            _dir = dir;
            Directory.CreateDirectory(dir);
        }

        private string FileOf(string name)
        {
            return Path.Combine(_dir, name + ".json");
        }

        /// <summary>
        /// The stored token, or a new one of the given kind when nothing is stored under the name
        /// </summary>
        public JToken Get(string name, JToken empty)
        {
            lock (_lock)
            {
                string file = FileOf(name);
                return File.Exists(file) ? JToken.Parse(File.ReadAllText(file, Encoding.UTF8)) : empty;
            }
        }

        /// <summary>
        /// The bytes of a file kept in the data folder under the name, or null when there is none
        /// </summary>
        public byte[] ReadBytes(string fileName)
        {
            string file = Path.Combine(_dir, fileName);
            return File.Exists(file) ? File.ReadAllBytes(file) : null;
        }

        public void Put(string name, JToken value)
        {
            lock (_lock)
            {
                File.WriteAllText(FileOf(name), value.ToString(), Encoding.UTF8);
            }
        }

        /// <summary>
        /// Keeps a file (raw bytes) in a sub-folder of the data folder
        /// </summary>
        public void PutFile(string folder, string fileName, byte[] data)
        {
            lock (_lock)
            {
                Directory.CreateDirectory(Path.Combine(_dir, folder));
                File.WriteAllBytes(Path.Combine(Path.Combine(_dir, folder), fileName), data);
            }
        }

        /// <summary>
        /// Appends an item to the list stored under the name
        /// </summary>
        public void Append(string name, JToken item)
        {
            lock (_lock)
            {
                JArray list = (JArray)Get(name, new JArray());
                list.Add(item);
                Put(name, list);
            }
        }
    }
}
