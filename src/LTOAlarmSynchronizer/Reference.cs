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

    public class sync3gTRAKDeviceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        internal sync3gTRAKDeviceCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public class syncIridiTRAKDeviceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        internal syncIridiTRAKDeviceCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public class syncLeoTRAKDeviceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        internal syncLeoTRAKDeviceCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public class syncDalraRoDeviceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        internal syncDalraRoDeviceCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public class syncDalraRoDeviceConfigCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        internal syncDalraRoDeviceConfigCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
}
