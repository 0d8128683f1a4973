using System.Drawing;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 带图片的名称/值对
    /// </summary>
    public class BeanWithImg : Bean
    {
        public BeanWithImg()
        {
        }

        public BeanWithImg(string name, string value, Image img)
            : base(name, value)
        {
            Img = img;
        }

        public Image Img { get; set; }
    }
}
