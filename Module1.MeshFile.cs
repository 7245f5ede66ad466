using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

// The mesh files the program imports: STL (text and binary), PLY (text and binary) and OBJ, the
// last two with vertex colours; and the ones it saves: binary STL, binary PLY and OBJ.
internal unsafe partial class Module1
{
    /// <summary>
    /// Names the mesh after the file and tells what the file holds, from its content: a binary STL
    /// is 84 bytes plus 50 a face, a text STL starts with "solid", a PLY with "ply", and an OBJ has
    /// "v" lines. Anything else, an empty or a missing file included, is ENUM_FILE_TYPE_NONE.
    /// </summary>
    internal static ENUM_FILE_TYPE MeshFileType(XYZMesh* mesh, char* wfile_path)
    {
        MeshCopyFilePath(&mesh->m_file_path, wfile_path);
        string path = new string(wfile_path);
        if (!File.Exists(path))
            return ENUM_FILE_TYPE.ENUM_FILE_TYPE_NONE;
        byte[] data = File.ReadAllBytes(path);
        if (data.Length >= 84 && 84 + 50L * BitConverter.ToUInt32(data, 80) == data.Length)
            return ENUM_FILE_TYPE.ENUM_FILE_TYPE_STL_BINARY;
        string text = Encoding.ASCII.GetString(data, 0, Math.Min(data.Length, 4096)).TrimStart();
        if (text.StartsWith("solid"))
            return ENUM_FILE_TYPE.ENUM_FILE_TYPE_STL_ASCII;
        if (text.StartsWith("ply"))
            return ENUM_FILE_TYPE.ENUM_FILE_TYPE_PLY;
        foreach (string line in MeshFileLines(data))
        {
            if (line.StartsWith("v "))
                return ENUM_FILE_TYPE.ENUM_FILE_TYPE_OBJ;
        }
        return ENUM_FILE_TYPE.ENUM_FILE_TYPE_NONE;
    }

    /// <summary>
    /// Reads the file as type into mesh, replacing what it held, and works out its bounds. Returns
    /// false, leaving mesh as it was, when the file is not of that type or holds no face.
    /// </summary>
    internal static Boolean MeshLoadFile(XYZMesh* mesh, char* wfile_path, ENUM_FILE_TYPE type)
    {
        XYZMesh load = default(XYZMesh);
        bool bRead = false;
        try
        {
            byte[] data = File.ReadAllBytes(new string(wfile_path));
            switch (type)
            {
                case ENUM_FILE_TYPE.ENUM_FILE_TYPE_STL_ASCII:
                case ENUM_FILE_TYPE.ENUM_FILE_TYPE_STL_BINARY:
                    bRead = MeshReadSTL(&load, data, type == ENUM_FILE_TYPE.ENUM_FILE_TYPE_STL_BINARY);
                    break;
                case ENUM_FILE_TYPE.ENUM_FILE_TYPE_PLY:
                    bRead = MeshReadPLY(&load, data);
                    break;
                case ENUM_FILE_TYPE.ENUM_FILE_TYPE_OBJ:
                    bRead = MeshReadOBJ(&load, data);
                    break;
            }
        }
        catch (Exception ex) when (ex is IOException || ex is FormatException || ex is OverflowException || ex is UnauthorizedAccessException || ex is ArgumentException)
        {
            bRead = false;
        }
        // Every face must name vertices that are there.
        for (int i = 0; bRead && i < load.m_face_num * 3; i++)
        {
            bRead = load.m_triangle[i] >= 0 && load.m_triangle[i] < load.m_vertex_num;
        }
        if (!bRead || load.m_face_num == 0)
        {
            MeshClear(&load);
            return false;
        }
        load.m_file_path = mesh->m_file_path;
        MeshClear(mesh);
        *mesh = load;
        MeshUpdateBound(mesh);
        return true;
    }

    private static IEnumerable<string> MeshFileLines(byte[] data)
    {
        using (StreamReader reader = new StreamReader(new MemoryStream(data), Encoding.ASCII))
        {
            string line;
            while ((line = reader.ReadLine()) != null)
                yield return line.Trim();
        }
    }

    private static float MeshFloat(string s)
    {
        return float.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// STL lists each face with its own three corners; corners at the same point become one
    /// vertex. STL has no colours: the vertices are white.
    /// </summary>
    private static bool MeshReadSTL(XYZMesh* mesh, byte[] data, bool bBinary)
    {
        Dictionary<(float, float, float), int> index = new Dictionary<(float, float, float), int>();
        List<float> corners = new List<float>();
        if (bBinary)
        {
            uint count = BitConverter.ToUInt32(data, 80);
            for (int f = 0; f < count; f++)
            {
                for (int k = 0; k < 9; k++)
                    corners.Add(BitConverter.ToSingle(data, 84 + f * 50 + 12 + k * 4));
            }
        }
        else
        {
            foreach (string line in MeshFileLines(data))
            {
                string[] word = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (word.Length == 4 && word[0] == "vertex")
                {
                    corners.Add(MeshFloat(word[1]));
                    corners.Add(MeshFloat(word[2]));
                    corners.Add(MeshFloat(word[3]));
                }
            }
            if (corners.Count % 9 != 0)
                return false;
        }
        int* t = stackalloc int[3];
        for (int i = 0; i < corners.Count; i += 9)
        {
            for (int k = 0; k < 3; k++)
            {
                (float, float, float) p = (corners[i + k * 3], corners[i + k * 3 + 1], corners[i + k * 3 + 2]);
                if (!index.TryGetValue(p, out t[k]))
                {
                    t[k] = MeshAddVertex(mesh, p.Item1, p.Item2, p.Item3, 255, 255, 255);
                    index.Add(p, t[k]);
                }
            }
            MeshAddTriangle(mesh, t[0], t[1], t[2]);
        }
        return true;
    }

    // A face of more than three corners becomes a fan of triangles from its first corner.
    private static void MeshAddPolygon(XYZMesh* mesh, List<int> corner)
    {
        for (int k = 2; k < corner.Count; k++)
            MeshAddTriangle(mesh, corner[0], corner[k - 1], corner[k]);
    }

    /// <summary>
    /// PLY: a header of elements and their properties, then the elements in text, or in binary of
    /// either byte order. The vertex element gives x, y, z and red, green, blue (0 to 255); the face
    /// element a list of vertex indices. Other elements and properties are read past.
    /// </summary>
    private static bool MeshReadPLY(XYZMesh* mesh, byte[] data)
    {
        int pos = 0;
        string format = null;
        List<(string name, int count, List<string[]> props)> elements = new List<(string, int, List<string[]>)>();
        while (true)
        {
            int end = Array.IndexOf(data, (byte)'\n', pos);
            if (end < 0)
                return false;
            string[] word = Encoding.ASCII.GetString(data, pos, end - pos).Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            pos = end + 1;
            if (word.Length == 0)
                continue;
            if (word[0] == "end_header")
                break;
            if (word[0] == "format" && word.Length > 1)
                format = word[1];
            else if (word[0] == "element" && word.Length == 3)
                elements.Add((word[1], int.Parse(word[2], CultureInfo.InvariantCulture), new List<string[]>()));
            else if (word[0] == "property" && elements.Count != 0)
                elements[elements.Count - 1].props.Add(word);
        }
        bool bText = format == "ascii";
        if (!bText && format != "binary_little_endian" && format != "binary_big_endian")
            return false;
        bool bSwap = (format == "binary_big_endian") == BitConverter.IsLittleEndian;
        IEnumerator<string> text = null;
        if (bText)
        {
            byte[] body = new byte[data.Length - pos];
            Array.Copy(data, pos, body, 0, body.Length);
            text = MeshFileWords(body).GetEnumerator();
        }

        // The next value of the given PLY type, from the text or the binary body.
        Func<string, double> read = delegate (string type)
        {
            if (bText)
            {
                if (!text.MoveNext())
                    throw new FormatException();
                return double.Parse(text.Current, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
            int size = type.EndsWith("char") || type.EndsWith("int8") ? 1 : type.EndsWith("short") || type.EndsWith("16") ? 2 : type == "double" || type == "float64" ? 8 : 4;
            if (pos + size > data.Length)
                throw new FormatException();
            byte[] b = new byte[size];
            Array.Copy(data, pos, b, 0, size);
            pos += size;
            if (bSwap)
                Array.Reverse(b);
            switch (type)
            {
                case "char": case "int8": return (sbyte)b[0];
                case "uchar": case "uint8": return b[0];
                case "short": case "int16": return BitConverter.ToInt16(b, 0);
                case "ushort": case "uint16": return BitConverter.ToUInt16(b, 0);
                case "int": case "int32": return BitConverter.ToInt32(b, 0);
                case "uint": case "uint32": return BitConverter.ToUInt32(b, 0);
                case "float": case "float32": return BitConverter.ToSingle(b, 0);
                case "double": case "float64": return BitConverter.ToDouble(b, 0);
            }
            throw new FormatException();
        };

        List<int> corner = new List<int>();
        foreach (var element in elements)
        {
            for (int n = 0; n < element.count; n++)
            {
                double x = 0, y = 0, z = 0;
                double r = 255, g = 255, b = 255;
                corner.Clear();
                foreach (string[] prop in element.props)
                {
                    if (prop.Length == 5 && prop[1] == "list")
                    {
                        int count = (int)read(prop[2]);
                        for (int k = 0; k < count; k++)
                            corner.Add((int)read(prop[3]));
                        continue;
                    }
                    double value = read(prop[1]);
                    switch (prop[prop.Length - 1])
                    {
                        case "x": x = value; break;
                        case "y": y = value; break;
                        case "z": z = value; break;
                        case "red": r = value; mesh->m_bColor = true; break;
                        case "green": g = value; break;
                        case "blue": b = value; break;
                    }
                }
                if (element.name == "vertex")
                    MeshAddVertex(mesh, (float)x, (float)y, (float)z, (byte)r, (byte)g, (byte)b);
                else if (element.name == "face")
                    MeshAddPolygon(mesh, corner);
            }
        }
        return true;
    }

    private static IEnumerable<string> MeshFileWords(byte[] data)
    {
        foreach (string line in MeshFileLines(data))
        {
            foreach (string word in line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
                yield return word;
        }
    }

    /// <summary>
    /// OBJ: "v x y z" lines, with "r g b" (0 to 1) after them where the vertices are coloured, and
    /// "f" lines of vertex numbers, counted from 1, or back from the last vertex when negative; what
    /// follows a slash (texture, normal) is read past, as are all other lines.
    /// </summary>
    private static bool MeshReadOBJ(XYZMesh* mesh, byte[] data)
    {
        List<int> corner = new List<int>();
        foreach (string line in MeshFileLines(data))
        {
            string[] word = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (word.Length >= 4 && word[0] == "v")
            {
                byte r = 255, g = 255, b = 255;
                if (word.Length >= 7)
                {
                    r = (byte)Math.Round(Math.Min(Math.Max(MeshFloat(word[4]), 0), 1) * 255);
                    g = (byte)Math.Round(Math.Min(Math.Max(MeshFloat(word[5]), 0), 1) * 255);
                    b = (byte)Math.Round(Math.Min(Math.Max(MeshFloat(word[6]), 0), 1) * 255);
                    mesh->m_bColor = true;
                }
                MeshAddVertex(mesh, MeshFloat(word[1]), MeshFloat(word[2]), MeshFloat(word[3]), r, g, b);
            }
            else if (word.Length >= 4 && word[0] == "f")
            {
                corner.Clear();
                for (int k = 1; k < word.Length; k++)
                {
                    int i = int.Parse(word[k].Split('/')[0], CultureInfo.InvariantCulture);
                    corner.Add(i < 0 ? mesh->m_vertex_num + i : i - 1);
                }
                MeshAddPolygon(mesh, corner);
            }
        }
        return true;
    }

    /// <summary>
    /// Writes the mesh to the file in the format its name ends in: .ply (binary) and .obj, both with
    /// the vertex colours where the mesh has them, and binary STL for any other name. Returns false
    /// when the mesh has no face (nothing is written) or the file cannot be written.
    /// </summary>
    internal static Boolean MeshSaveFile(XYZMesh* mesh, char* wfile_path)
    {
        if (mesh == null || mesh->m_face_num == 0)
            return false;
        string path = new string(wfile_path);
        try
        {
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                switch (Path.GetExtension(path).ToLowerInvariant())
                {
                    case ".ply":
                        MeshWritePLY(mesh, w);
                        break;
                    case ".obj":
                        MeshWriteOBJ(mesh, w);
                        break;
                    default:
                        MeshWriteSTL(mesh, w);
                        break;
                }
            }
        }
        catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is NotSupportedException)
        {
            return false;
        }
        return true;
    }

    // Binary STL: an 80-byte header, the face count, and each face as its unit normal, its three
    // corners and two zero bytes.
    private static void MeshWriteSTL(XYZMesh* mesh, BinaryWriter w)
    {
        w.Write(new byte[80]);
        w.Write((uint)mesh->m_face_num);
        for (int f = 0; f < mesh->m_face_num; f++)
        {
            int* t = mesh->m_triangle + f * 3;
            float* a = mesh->m_vertex + t[0] * 3;
            float* b = mesh->m_vertex + t[1] * 3;
            float* c = mesh->m_vertex + t[2] * 3;
            Vertex u = new Vertex { x = b[0] - a[0], y = b[1] - a[1], z = b[2] - a[2] };
            Vertex v = new Vertex { x = c[0] - a[0], y = c[1] - a[1], z = c[2] - a[2] };
            Vertex n = new Vertex { x = u.y * v.z - u.z * v.y, y = u.z * v.x - u.x * v.z, z = u.x * v.y - u.y * v.x };
            float len = (float)Vector_Length(n);
            w.Write(len > 0 ? n.x / len : 0);
            w.Write(len > 0 ? n.y / len : 0);
            w.Write(len > 0 ? n.z / len : 0);
            for (int k = 0; k < 9; k++)
                w.Write(mesh->m_vertex[t[k / 3] * 3 + k % 3]);
            w.Write((ushort)0);
        }
    }

    // Binary PLY, little-endian: x, y, z as floats and red, green, blue as bytes, and each face as a
    // list of three vertex indices.
    private static void MeshWritePLY(XYZMesh* mesh, BinaryWriter w)
    {
        w.Write(Encoding.ASCII.GetBytes("ply\nformat binary_little_endian 1.0\nelement vertex " + mesh->m_vertex_num
            + "\nproperty float x\nproperty float y\nproperty float z\n"
            + (mesh->m_bColor ? "property uchar red\nproperty uchar green\nproperty uchar blue\n" : "")
            + "element face " + mesh->m_face_num + "\nproperty list uchar int vertex_indices\nend_header\n"));
        for (int i = 0; i < mesh->m_vertex_num; i++)
        {
            for (int k = 0; k < 3; k++)
                w.Write(mesh->m_vertex[i * 3 + k]);
            for (int k = 0; mesh->m_bColor && k < 3; k++)
                w.Write(mesh->m_color[i * 3 + k]);
        }
        for (int k = 0; k < mesh->m_face_num * 3; k++)
        {
            if (k % 3 == 0)
                w.Write((byte)3);
            w.Write(mesh->m_triangle[k]);
        }
    }

    // OBJ: "v x y z", with "r g b" (0 to 1) after it where the mesh has colours, and "f a b c" with
    // the vertices counted from 1.
    private static void MeshWriteOBJ(XYZMesh* mesh, BinaryWriter w)
    {
        StringBuilder s = new StringBuilder();
        for (int i = 0; i < mesh->m_vertex_num; i++)
        {
            s.Append('v');
            for (int k = 0; k < 3; k++)
                s.Append(' ').Append(mesh->m_vertex[i * 3 + k].ToString("R", CultureInfo.InvariantCulture));
            for (int k = 0; mesh->m_bColor && k < 3; k++)
                s.Append(' ').Append((mesh->m_color[i * 3 + k] / 255f).ToString("0.######", CultureInfo.InvariantCulture));
            s.Append('\n');
        }
        for (int f = 0; f < mesh->m_face_num; f++)
        {
            int* t = mesh->m_triangle + f * 3;
            s.Append("f ").Append(t[0] + 1).Append(' ').Append(t[1] + 1).Append(' ').Append(t[2] + 1).Append('\n');
        }
        w.Write(Encoding.ASCII.GetBytes(s.ToString()));
    }
}
