namespace DenkowDisp1
{
    // 変更通知のデリゲート
    delegate void ModifiedListener();
}
