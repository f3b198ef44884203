using System;
using System.Data;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace FacBillExpand
{
    /// <summary>
    /// Runs the server-side operations of one logic object: operation OP is the public method OP of
    /// the class &lt;logicName&gt;.&lt;objectName&gt; in this assembly (LgcWMS.WMS_MaterialMove,
    /// LgcWMS.Wms_ScanPublic). Each call works on a new object of that class. An exception thrown
    /// by an operation reaches the caller as itself.
    /// </summary>
    public class FacExpandBase
    {
        private readonly string objectName;
        private readonly string logicName;

        /// <summary>
        /// tableName names the object's main table; the operations know their own tables, so it is
        /// not needed here.
        /// </summary>
        public FacExpandBase(string objectName, string tableName, string logicName)
        {
            this.objectName = objectName;
            this.logicName = logicName;
        }

        /// <summary>Calls <c>public string OP(string[] args)</c>.</summary>
        public string ExecEspecialOperate(string operateName, string[] args)
        {
            return (string)Invoke(operateName, new Type[] { typeof(string[]) }, new object[] { args });
        }

        /// <summary>Calls <c>public DataSet OP(string[] args, DataSet input)</c> with no input.</summary>
        public DataSet ExecEspecialOperate2(string operateName, string[] args)
        {
            return ExecEspecialOperate2(operateName, args, null);
        }

        /// <summary>Calls <c>public DataSet OP(string[] args, DataSet input)</c>; input may be null.</summary>
        public DataSet ExecEspecialOperate2(string operateName, string[] args, DataSet input)
        {
            return (DataSet)Invoke(operateName, new Type[] { typeof(string[]), typeof(DataSet) }, new object[] { args, input });
        }

        private object Invoke(string operateName, Type[] parameterTypes, object[] parameters)
        {
            string className = logicName + "." + objectName;
            Type type = Assembly.GetExecutingAssembly().GetType(className);
            if (type == null)
            {
                throw new Exception("业务对象不存在：" + className);
            }
            MethodInfo method = type.GetMethod(operateName, BindingFlags.Public | BindingFlags.Instance, null, parameterTypes, null);
            if (method == null)
            {
                throw new Exception("业务操作不存在：" + className + "." + operateName);
            }
            object target = Activator.CreateInstance(type);
            try
            {
                return method.Invoke(target, parameters);
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }
    }
}
