using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Group avatar pictures; shows a group's avatar on the group info panel and its edit panel.
/// </summary>
public class groupCreate : MonoBehaviour
{
    public Sprite[] avator_GRP_imgs;
    public Image img_avator_in_panel_info_GRP;
    public Image img_avator_in_panel_info_GRP_edit;

    public void set_GRP_avator_panel_info_GRP_edit(int avator)
    {
        img_avator_in_panel_info_GRP.sprite = avator_GRP_imgs[avator];
        img_avator_in_panel_info_GRP_edit.sprite = avator_GRP_imgs[avator];
    }
}
