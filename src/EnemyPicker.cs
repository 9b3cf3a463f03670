/*
 * Links a UI Toggle to ToolTest's enemy prefab list. Turning it on adds this entry's prefab and
 * stores its returned position, and turning it off removes that position. Either way, the updated
 * list is then passed on through ToolTest.ConfigEnemy.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemyPicker : MonoBehaviour
{
    public ToolTest toolTest;
    public EnemyInfor enemyInfor;
    public int index;
    Toggle Toggle;

    void Awake()
    {
        Toggle = GetComponent<Toggle>();
    }

    void OnEnable()
    {
        if (Toggle.isOn == false)
        {
            Toggle.isOn = true;
        }
        else
        {
            EnemyPicked(Toggle);
        }
    }

    public void EnemyPicked(Toggle toggle)
    {
        if (toggle.isOn)
        {
            toolTest.GetEnemy(enemyInfor.PrefabEnemy);
            index = toolTest.GetIndex();
            toolTest.ConfigEnemy();
        }
        else
        {
            toolTest.RemoveIndex(index);
            toolTest.ConfigEnemy();
        }
    }
}
