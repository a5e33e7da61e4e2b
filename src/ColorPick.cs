using UnityEngine;
 
/// <summary>
/// Samples the material colour from wherever the pointer sits on a drawn colour strip.
/// </summary>
public class ColorPick : MonoBehaviour {
    public Material target; //renk ayarlamamizi saglayan nesnemiz
    public Texture2D colorPicker; //renk secimi icin kullanacagimiz renk bantinin textureu
    public Rect colorPanelRect = new Rect(255, 255, 255, 255); //renk bantinin bulunacagi pozisyon
 
 
    void OnGUI () {
		Debug.Log("ColorPick.OnGUI calisti");
		GUI.DrawTexture(colorPanelRect, colorPicker); //kutumuz icin texture belirliyoruz
        // RepeatButton reports true on every frame it is held, so dragging keeps updating the
        // colour.
        if (GUI.RepeatButton(colorPanelRect, string.Empty)) { //buttonumuz
            float x = Event.current.mousePosition.x - colorPanelRect.x; // mouse pozisyonu x, renk banti x kordinati ve rengi bantidaki kordinati hesapliyoruz
            float y = Event.current.mousePosition.y - colorPanelRect.y;
           
            int widthPostion = (int) ( x * ( colorPicker.width / colorPanelRect.width) ); // texturedan ilgili rengi almak icin texturedaki pixellerimizi hesapliyoruz.
            // GUI y grows downward while texture rows grow upward, so y is flipped before it is
            // scaled to pixels.
            int heightPostion = (int) ( (colorPanelRect.height - y ) * ( colorPicker.height / colorPanelRect.height) );
           
            Color color = colorPicker.GetPixel(widthPostion, heightPostion); //piksellerden rengimizi aliyoruz
            Debug.Log(widthPostion + "||||||" + heightPostion);
            target.color = color; //aldigimiz renk bilgisini nesnemize iletiyoruz
        }
    }
}
