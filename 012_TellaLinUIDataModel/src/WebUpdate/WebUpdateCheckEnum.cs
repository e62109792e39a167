namespace TellaLin.UIDataModel.WebUpdate
{
    public enum WebUpdateCheckEnum
    {
        None,

        Release,

        Beta,

        NightlyBuild
    }
}
