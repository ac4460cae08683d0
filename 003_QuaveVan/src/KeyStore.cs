/*
 * Stores and loads TPM details, the TPM's algorithm list and per-handle key records in SQLite.
 * Each operation is a chain of Result-returning Database helpers (prepare the command, bind
 * parameters, execute, check the outcome) joined by the local Bind adapter, so the first Error
 * skips every later step and becomes the method's result. TPM data always lives in the tpm_info
 * row with id 1, and its algorithms are linked to that row through tpm_info_id. Key records are
 * keyed by handle, with the device stored as a short string and the creation time as a UTC
 * file-time integer.
 */
using System;
using TelroRel;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Linq;
using System.Data;
using System.Data.SQLite;
using QuaveVan;
using static System.Linq.Enumerable;

namespace QuaveVan {
  public static class KeyStore {
    /// <summary>
    /// Lets C# lambdas chain on F# results: on Ok the binder runs with the value, and on Error the
    /// binder is skipped and the same error string passes through unchanged.
    /// </summary>
    private static FSharpResult<TResult, string> Bind<T, TResult>(
      this FSharpResult<T, string> result,
      Func<T, FSharpResult<TResult, string>> binder) {
      return ResultModule.Bind(
        FSharpFunc<T, FSharpResult<TResult, string>>.FromConverter(value => binder(value)),
        result);
    }

    /// <summary>
    /// Runs the action through F# Operators.Using, so the reader is disposed when the action
    /// returns or throws, before the result moves on down the chain.
    /// </summary>
    private static TResult Using<T, TResult>(T resource, Func<T, TResult> action)
      where T : IDisposable {
      return Operators.Using(
        resource,
        FSharpFunc<T, TResult>.FromConverter(value => action(value)));
    }

    /// <summary>
    /// Rewrites the one TPM record and then replaces its whole algorithm set. Deleting the old
    /// algorithms first means algorithms left over from an earlier write do not survive.
    /// </summary>
    public static FSharpResult<Unit, string> writeTPMInfo(
      SecureStoreTPM info, SQLiteConnection conn) {
      return
        Database.dbCommand(conn, (
          "REPLACE INTO tpm_info " +
          "(id, tpm_version, vendor_id, firmware_version, specification, " +
          "srk_pub, ek_cert) " +
          "VALUES($id, $tpm_version, $vendor_id, $firmware_version, " +
          "$specification, " + "$srk_pub, $ek_cert)")
        ).Bind(
          (SQLiteCommand cmd) => { return Database.addWithValue<int, string>("id", 1, cmd); }
        ).Bind(
          cmd => { return Database.addWithValue<string, string>("tpm_version", info.TPMVersion.ToString(), cmd); }
        ).Bind(
          cmd => { return Database.addWithValue<string, string>("vendor_id", info.VendorID, cmd); }
        ).Bind(
          cmd => { return Database.addWithValue<string, string>("firmware_version", info.FirmwareVersion.ToString(), cmd); }
        ).Bind(
          cmd => { return Database.addWithValue<string, string>("specification", info.Specification.ToString(), cmd); }
        ).Bind(
          cmd => { return Database.addWithValue<byte[], string>("srk_pub", info.SRKPub, cmd); }
        ).Bind(
          cmd => { return Database.addWithValue<byte[], string>("ek_cert", info.EKCert, cmd); }
        ).Bind(
          (SQLiteCommand cmd) => { return Database.executeNonQuery(cmd); }
        ).Bind((int rows) => {
          // The id is fixed at 1, so a successful REPLACE is expected to report exactly one row;
          // any other count becomes an Error and no algorithm is written.
          if (rows == 1) {
            //    writing the algorithms
            return
              Database.dbCommand(conn, "DELETE FROM tpm_algorithms WHERE tpm_info_id=$id").Bind(
                (SQLiteCommand cmd) => { return Database.addWithValue<int, string>("id", 1, cmd); }
              ).Bind(
                (SQLiteCommand cmd) => { return Database.executeNonQuery(cmd); }
              ).Bind((int _arg1) => {
                // Each algorithm gets its own command, and the loop returns on the first failure.
                // Algorithms written before that failure stay in the table.
                foreach (string alg in info.Algorithms) {
                  FSharpResult<Unit, string> written =
                    Database.dbCommand(conn, "REPLACE INTO tpm_algorithms (tpm_info_id, algorithm) VALUES($id, $algorithm)").Bind(
                      (SQLiteCommand cmd) => { return Database.addWithValue<int, string>("id", 1, cmd); }
                    ).Bind(
                      cmd => { return Database.addWithValue<string, string>("$algorithm", alg, cmd); }
                    ).Bind(
                      (SQLiteCommand cmd) => { return Database.executeNonQuery(cmd); }
                    ).Bind((int algRows) => {
                      if (algRows == 1) {
                        return FSharpResult<Unit, string>.NewOk((Unit)null);
                      } else {
                        return FSharpResult<Unit, string>.NewError("failed to write algorithm to database");
                      }
                    });
                  if (written.IsError) {
                    return FSharpResult<Unit, string>.NewError(written.ErrorValue);
                  }
                }
                return FSharpResult<Unit, string>.NewOk((Unit)null);
              });
          } else {
            return FSharpResult<Unit, string>.NewError("failed to write TPMinfo to database");
          }
        });
    }

    /// <summary>
    /// Gives Ok(None) when no row with id 1 exists, Ok(Some) with the algorithms attached when one
    /// does, and Error if preparing or running either query fails.
    /// </summary>
    public static FSharpResult<FSharpOption<SecureStoreTPM>, string>
      readTPMInfo(SQLiteConnection conn) {
      return
        Database.dbCommand(conn, "SELECT * FROM tpm_info WHERE id=1").Bind(
          (SQLiteCommand cmd) => { return Database.executeReader(cmd); }
        ).Bind(delegate (SQLiteDataReader reader) {
          // The algorithm query runs inside this Using block, so the tpm_info reader is still open
          // while the second reader is in use.
          return Using(reader, delegate (SQLiteDataReader rdr) {
            if (rdr.Read()) {
              // These ordinal reads rely on SELECT * returning the columns in the order id,
              // tpm_version, vendor_id, firmware_version, specification, srk_pub, ek_cert.
              int id = rdr.GetInt32(0);
              // Version parsing throws on a malformed stored string, and that exception is not
              // turned into an Error here.
              Version tpmVer = new Version(rdr.GetString(1));
              string tpmVendor = rdr.GetString(2);
              Version fwVer = new Version(rdr.GetString(3));
              Version specVer = new Version(rdr.GetString(4));
              byte[] srk = Database.readAllBytes(5, rdr);
              byte[] ek = Database.readAllBytes(6, rdr);
              return
                Database.dbCommand(conn,
                  "SELECT algorithm FROM tpm_algorithms WHERE tpm_info_id=$id"
                ).Bind(
                  (cmd => {return Database.addWithValue<int, string>("id", id, cmd);})
                ).Bind(
                  (SQLiteCommand cmd) => { return Database.executeReader(cmd);}
                ).Bind(
                  delegate (SQLiteDataReader algreader) {
                    return Using(algreader, delegate (SQLiteDataReader algrdr) {
                      string[] algs = new string[0];
                      while (algrdr.Read()) {
                        // Each new algorithm is placed in front of the array, so rows read as a,
                        // b, c end up as [c, b, a].
                        algs = ArrayModule.Append(new string[] { algrdr.GetString(0) }, algs);
                      }
                      return
                        FSharpResult<FSharpOption<SecureStoreTPM>, string>.NewOk(FSharpOption<SecureStoreTPM>.Some(new SecureStoreTPM(tpmVer, tpmVendor, fwVer, specVer, srk, ek, algs)));
                    });
                  }
                );
            } else { return FSharpResult<FSharpOption<SecureStoreTPM>, string>.NewOk(null); }
          });
        });
    }

    /// <summary>
    /// Any enum value other than Software and TPM is stored as "software".
    /// </summary>
    public static string deviceToDeviceID(SecureStoreDevice device) {
      switch (device) {
        case SecureStoreDevice.Software:
          return "software";
        case SecureStoreDevice.TPM:
          return "tpm";
        default:
          return "software";
      }
    }

    /// <summary>
    /// The comparison is ordinal and case-sensitive, so "TPM", null or any unknown text all read
    /// back as Software.
    /// </summary>
    public static SecureStoreDevice deviceIDToDevice(string deviceID) {
      if (string.Equals(deviceID, "software")) {
        return SecureStoreDevice.Software;
      } else if (string.Equals(deviceID, "tpm")) {
        return SecureStoreDevice.TPM;
      } else {
        return SecureStoreDevice.Software;
      }
    }

    /// <summary>
    /// REPLACE keyed on handle overwrites an existing record with the same handle. The creation
    /// time is stored as a UTC file-time long, and the result is Ok only when exactly one row is
    /// reported.
    /// </summary>
    public static FSharpResult<Unit, string>
      writeKeyInfo(KeyInfo info, SQLiteConnection conn) {
      return
        Database.dbCommand(conn, "REPLACE INTO key_info (handle, device_id, date_created, aes_key) VALUES($handle, $device_id, $date_created, $aes_key)").Bind((SQLiteCommand cmd) => {return Database.addWithValue<string, string>("handle", info.KeyHandle, cmd);}).Bind(cmd => {return Database.addWithValue<string, string>("device_id", deviceToDeviceID(info.StoreDevice), cmd);}).Bind(cmd =>{return Database.addWithValue<long, string>("date_created", info.CreationTime.ToFileTimeUtc(), cmd);}).Bind(cmd => {return Database.addWithValue<byte[], string>("aes_key", info.KeyBytes, cmd);}).Bind((SQLiteCommand cmd) => {return Database.executeNonQuery(cmd); }).Bind((int rows) => {if (rows == 1) {return FSharpResult<Unit, string>.NewOk((Unit)null);} else {return FSharpResult<Unit, string>.NewError("failed to write key_info to database"); }});
    }

    /// <summary>
    /// Gives Ok(None) for an unknown handle. When the handle is found, only the first matching row
    /// is read.
    /// </summary>
    public static FSharpResult<FSharpOption<KeyInfo>, string>
      readKeyInfo(string handle, SQLiteConnection conn) {
      return
        Database.dbCommand(conn,
          "SELECT handle, device_id, date_created, aes_key FROM key_info " +
          "WHERE handle=$handle"
        ).Bind((SQLiteCommand cmd) =>
          {return Database.addWithValue<string, string>("handle", handle, cmd);}
        ).Bind((SQLiteCommand cmd) => { return Database.executeReader(cmd); }
        ).Bind(
          delegate (SQLiteDataReader reader) {
            return Using(reader, delegate (SQLiteDataReader rdr) {
              if (rdr.Read()) {
                string rdHandle = rdr.GetString(0);
                SecureStoreDevice rdDeviceID =
                  deviceIDToDevice(rdr.GetString(1));
                // FromFileTimeUtc reverses the ToFileTimeUtc used in writeKeyInfo and returns a
                // DateTime with Kind Utc.
                DateTime rdTime = DateTime.FromFileTimeUtc(rdr.GetInt64(2));
                byte[] rdAESKey = Database.readAllBytes(3, rdr);
                return FSharpResult<FSharpOption<KeyInfo>, string>.NewOk(FSharpOption<KeyInfo>.Some(new KeyInfo(rdHandle, rdDeviceID, rdTime, rdAESKey)));
              } else {
                return FSharpResult<FSharpOption<KeyInfo>, string>.NewOk(null);
              }});});
    }

    public static FSharpResult<Unit, string>
      deleteKeyInfo(string handle, SQLiteConnection conn) {
      return
        Database.dbCommand(conn, "DELETE FROM key_info WHERE handle=$handle").Bind(
          (SQLiteCommand cmd) =>
          {return Database.addWithValue<string, string>("handle", handle, cmd);}
        ).Bind(
          (SQLiteCommand cmd) => { return Database.executeNonQuery(cmd); }
        ).Bind(
          (int rows) => {
            // Deleting a handle that is not in the table affects zero rows and gives an Error, not
            // a silent success.
            if (rows == 1) {
              return FSharpResult<Unit, string>.NewOk((Unit)null);
            } else {
              return FSharpResult<Unit, string>.NewError(
                "failed to find key_info in database for deletion"
              );
            }
          }
        );
    }
  }
}
