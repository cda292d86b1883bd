// Stand-in for ProBuilder's ProBuilder2.Common mesh types: a pb_Object holds vertices and quad
// faces with a colour and material each. There is no renderer here, so building the mesh and
// refreshing it change nothing visible.
using UnityEngine;

namespace ProBuilder2.Common
{
    public enum Axis
    {
        Up
    }

    public class pb_Face
    {
        public int[] distinctIndices;
        public Color color = Color.white;
        public Material material;
    }

    public static class pb_Constant
    {
        static Material defaultMaterial;

        public static Material DefaultMaterial
        {
            get
            {
                if (defaultMaterial == null)
                {
                    defaultMaterial = new Material(Shader.Find("Standard"));
                }
                return defaultMaterial;
            }
        }
    }

    public class pb_Object : MonoBehaviour
    {
        public Vector3[] vertices = new Vector3[0];
        public pb_Face[] faces = new pb_Face[0];

        public void SetFaceMaterial(pb_Face[] faces, Material material)
        {
            foreach (pb_Face f in faces)
            {
                f.material = material;
            }
        }

        public void SetFaceColor(pb_Face face, Color color)
        {
            face.color = color;
        }

        public void ToMesh()
        {
        }

        public void Refresh()
        {
        }

        public void RefreshColors()
        {
        }
    }

    public static class pb_ShapeGenerator
    {
        // A width by height plane centred on the origin, facing up, cut into (widthCuts + 1) by
        // (heightCuts + 1) quads of four vertices each.
        public static pb_Object PlaneGenerator(float width, float height, int widthCuts, int heightCuts, Axis axis, bool smooth)
        {
            int w = widthCuts + 1, h = heightCuts + 1;
            float sx = width / w, sz = height / h;
            Vector3[] v = new Vector3[w * h * 4];
            pb_Face[] f = new pb_Face[w * h];
            for (int z = 0; z < h; z++)
            {
                for (int x = 0; x < w; x++)
                {
                    int n = (z * w + x) * 4;
                    float x0 = x * sx - width / 2f, z0 = z * sz - height / 2f;
                    v[n] = new Vector3(x0, 0f, z0);
                    v[n + 1] = new Vector3(x0 + sx, 0f, z0);
                    v[n + 2] = new Vector3(x0, 0f, z0 + sz);
                    v[n + 3] = new Vector3(x0 + sx, 0f, z0 + sz);
                    f[z * w + x] = new pb_Face { distinctIndices = new[] { n, n + 1, n + 2, n + 3 } };
                }
            }
            pb_Object pb = new GameObject("Plane").AddComponent<pb_Object>();
            pb.vertices = v;
            pb.faces = f;
            return pb;
        }
    }
}
