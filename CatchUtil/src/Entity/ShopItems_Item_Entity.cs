/*
 * A plain data holder for one listed product: its link, item id, image, title and price, all kept
 * as strings exactly as they are set.
 */
namespace CatchUtil.Entity
{
    public class ShopItems_Item_Entity
    {
        private string _url;
        private string _itemId;
        private string _image;
        private string _title;
        private string _price;

        public string url { get => _url; set => _url = value; }
        public string itemId { get => _itemId; set => _itemId = value; }
        public string image { get => _image; set => _image = value; }
        public string title { get => _title; set => _title = value; }
        public string price { get => _price; set => _price = value; }
    }
}
