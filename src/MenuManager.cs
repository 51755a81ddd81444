/*
 * Keeps one menu object shown, the one at currentMenu; stepping forward or back hides it and shows
 * the neighbour at the next or previous index.
 */
using UnityEngine;

public class MenuManager : SingeltonBase<MenuManager>
{
    public GameObject[] menus;
    public int currentMenu;

    public void SwitchNextMenu()
    {
        SwitchMenu(currentMenu + 1);
    }

    public void SwitchPreviousMenu()
    {
        SwitchMenu(currentMenu - 1);
    }

    void SwitchMenu(int index)
    {
        menus[currentMenu].SetActive(false);
        currentMenu = index;
        menus[currentMenu].SetActive(true);
    }
}
