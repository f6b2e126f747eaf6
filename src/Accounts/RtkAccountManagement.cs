/*
 * Entity for one RTK account: server endpoint, login, expiry and the device it is bound to. ABP's
 * FullAuditedEntity base adds creation, modification and soft-delete audit fields to each record.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities.Auditing;

namespace Zalvotia.Iov.RtkAccount.Accounts;

public class RtkAccountManagement : FullAuditedEntity<Guid>
{
    /// <summary>
    /// MaxLength(64) limits each string column to 64 characters in the database mapping and in
    /// validation.
    /// </summary>
    [MaxLength(64)]
    public string Supplier { get; set; }
    [MaxLength(64)]
    public string Server { get; set; }
    public int Port { get; set; }
    [MaxLength(64)]
    public string NodeSource { get; set; }
    [MaxLength(64)]
    public string Account { get; set; }
    [MaxLength(64)]
    public string Password { get; set; }
    public DateTime ExpirationTime { get; set; }
    [MaxLength(64)]
    public string DeviceNo { get; set; }
    public DateTime BindTime { get; set; }
    public int Status { get; set; }

    /// <summary>
    /// Protected so the ORM can create instances while other code must use the full constructor.
    /// </summary>
    protected RtkAccountManagement()
    {

    }
    /// <summary>
    /// The caller supplies the Guid id, and every field is assigned exactly as given, with no
    /// checks.
    /// </summary>
    public RtkAccountManagement(Guid id, string supplier, string server, int port, string nodeSource, string account, string password, DateTime expirationTime, string deviceNo, DateTime bindTime, int status) : base(id)
    {
        Supplier = supplier;
        Server = server;
        Port = port;
        NodeSource = nodeSource;
        Account = account;
        Password = password;
        ExpirationTime = expirationTime;
        DeviceNo = deviceNo;
        BindTime = bindTime;
        Status = status;
    }
}
