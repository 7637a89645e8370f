/*
 * Declares listing scale hotkeys as query models, and adding, importing and deleting
 * Tb_Scale_Hotkey lists, with each change returning a BaseResult.
 */
using System.Collections.Generic;
using JalriMex.CcTool.Model;
namespace JalriMex.CcTool.IBLL
{
    public interface ITb_Scale_HotkeyBLL
    {
        List<Tb_Scale_Hotkey_Query> GetList();

        BaseResult AddRang(List<Tb_Scale_Hotkey> list);

        BaseResult Import(List<Tb_Scale_Hotkey> list);

        BaseResult Delete(List<Tb_Scale_Hotkey> list);
    }
}
