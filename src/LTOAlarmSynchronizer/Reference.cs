namespace EvriTec.LTOAlarmSynchronizer
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void sync3gTRAKDeviceCompletedEventHandler(object sender, sync3gTRAKDeviceCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void syncIridiTRAKDeviceCompletedEventHandler(object sender, syncIridiTRAKDeviceCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void syncLeoTRAKDeviceCompletedEventHandler(object sender, syncLeoTRAKDeviceCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void syncDalraRoDeviceCompletedEventHandler(object sender, syncDalraRoDeviceCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void syncDalraRoDeviceConfigCompletedEventHandler(object sender, syncDalraRoDeviceConfigCompletedEventArgs e);
}
